/*
 * Builds the level's sound groups and drives the level-FX mixer bus through a level's life. Reset
 * gathers group prefabs from every InteractiveElement and HasLevelAudio in the scene, keyed by
 * name, and instantiates them under one DynamicSoundGroupCreator child. The level handlers and
 * Update then look up that creator's "LevelFx" bus, so Reset has to run before them. Level events
 * switch the playlist to and from the "Boss" clip, fade the bus out at level end and restore it on
 * reset, while Update lowers its pitch whenever time is slowed.
 */
using DarkTonic.MasterAudio;
using System.Collections.Generic;
using TypeSafe;
using UnityEngine;
using UnityEngine.Audio;
using DG.Tweening;

public class LevelAudio : MonoBehaviour
{
    // Members

    private DynamicSoundGroupCreator m_soundGroupCreator = null;
    /// <summary>
    /// Prefabs keyed by resource name; the first prefab seen for a name is kept, so several
    /// elements that share a group create it only once.
    /// </summary>
    private Dictionary<string, PrefabResource> m_groups = new Dictionary<string, PrefabResource>();

    /// <summary>
    /// Kept so a level reset can stop the end-of-level fade before it restores the volume.
    /// </summary>
    private Tweener m_levelFxFadeTweener = null;

    private const float LEVEL_FX_FADE_DURATION = 1f;
    private const string LEVEL_FX_VOL_PARAMER_NAME = "LevelFxVolume";
    private const string LEVEL_FX_PITCH_PARAMER_NAME = "LevelFxPitch";

    //Implementation

    protected void Awake()
    {
        // With no current level data the scene was opened on its own, so the MasterAudio and
        // playlist objects that would otherwise already exist are created here.
        if(RunningSceneDirectlyFromEditor())
        {
            SRResources.Prefabs.Audio.MasterAudio.Instantiate();
            SRResources.Prefabs.Audio.PlaylistController.Instantiate();
        }

        Level.OnLevelInit += this.HandleLevelInit;
        Level.OnLevelReset += this.HandleOnLevelReset;
        Level.OnLevelEnd += this.HandleOnLevelEnd;
        Level.OnCountdownStart += this.HandleLevelCountdownStarted;
    }

    private bool CurrentlyPlayingBossAudioClip()
    {
        var currentClip = MasterAudio.OnlyPlaylistController.CurrentPlaylistClip;
        if (currentClip != null && currentClip.name == "Boss")
        {
            return true;
        }

        return false;
    }

    private void HandleLevelInit(Level level)
    {
        // Moving from a boss level to a non-boss one switches the playlist away from the boss clip
        // at init; the boss clip itself starts only when a boss level's countdown begins.
        if(level.Data.LevelInAreaIndex != LevelAreaData.BOSS_LEVEL_INDEX && CurrentlyPlayingBossAudioClip())
        {
            MasterAudio.OnlyPlaylistController.TriggerPlaylistClip("SecondTwo");
        }
    }

    private void HandleLevelCountdownStarted(Level level)
    {
        if (level.Data.LevelInAreaIndex == LevelAreaData.BOSS_LEVEL_INDEX && !CurrentlyPlayingBossAudioClip())
        {
            MasterAudio.OnlyPlaylistController.TriggerPlaylistClip("Boss");
        }
    }

    protected void Update()
    {
        // Pitch the LevelFX bus when the game is slowed.
        if(Time.timeScale < 1f)
        {
            var levelFxBus = FindBus(m_soundGroupCreator, "LevelFx");
            // Pitch moves half as far as time scale: timeScale 0.5 gives 1 - 0.5 * 0.5 = 0.75, and
            // a full pause (0) gives 0.5. At normal speed the pitch is left as last set, and the
            // reset handler puts it back to 1.
            var adjustedPitch = 1f - (1f - Time.timeScale) * 0.5f;
            var levelFxMixer = levelFxBus.mixerChannel.audioMixer;
            SetMixerVolume(levelFxMixer, LEVEL_FX_PITCH_PARAMER_NAME, adjustedPitch);
        }
    }

    public void Reset()
    {
        InteractiveElement[] allInteractiveElements = FindObjectsOfType<InteractiveElement>();
        foreach (InteractiveElement element in allInteractiveElements)
        {
            AddGroups(element.AudioResources());
        }

        HasLevelAudio[] allInteractors = FindObjectsOfType<HasLevelAudio>();
        foreach (HasLevelAudio interactor in allInteractors)
        {
            AddGroups(interactor.AudioResources());
        }

        // The creator stored here is the one every later bus lookup searches.
        m_soundGroupCreator = CreateLevelAudio(m_groups);
    }

    private void AddGroups(PrefabResource[] groupResources)
    {
        foreach (var groupResource in groupResources)
        {
            AddGroup(groupResource);
        }
    }

    private void AddGroup(PrefabResource soundGroupPrefab)
    {
        if (!m_groups.ContainsKey(soundGroupPrefab.Name))
        {
            m_groups.Add(soundGroupPrefab.Name, soundGroupPrefab);
        }
    }

    protected void OnDestroy()
    {
        Level.OnLevelInit -= this.HandleLevelInit;
        Level.OnLevelReset -= this.HandleOnLevelReset;
        Level.OnLevelEnd -= this.HandleOnLevelEnd;
        Level.OnCountdownStart -= this.HandleLevelCountdownStarted;
    }

    private DynamicSoundGroupCreator CreateLevelAudio(Dictionary<string, PrefabResource> groups)
    {
        var resource = SRResources.Prefabs.Audio.DynamicSoundGroupCreator;
        var instance = resource.Instantiate().GetComponent<DynamicSoundGroupCreator>();
        instance.transform.parent = this.transform;

        foreach (var prefab in groups.Values)
        {
            var soundGroup = prefab.Instantiate().GetComponent<DynamicSoundGroup>();
            // Renamed with PreClonedName before being parented, so the group's name comes from
            // that call rather than from Unity's default name for a clone.
            soundGroup.name = soundGroup.gameObject.PreClonedName();
            soundGroup.transform.parent = instance.transform;
        }

        // CreateItems runs only after every group has been parented under the creator, so it sees
        // the full set.
        instance.CreateItems();
        return instance;
    }

    private bool RunningSceneDirectlyFromEditor()
    {
        return GameController.Instance.CurrentLevelData == null;
    }

    private void HandleOnLevelReset(Level level)
    {
        var levelFxBus = FindBus(m_soundGroupCreator, "LevelFx");
        var levelFxMixer = levelFxBus.mixerChannel.audioMixer;
        // A fade still running from the level end would drive the volume back down.
        if (m_levelFxFadeTweener != null)
        {
            m_levelFxFadeTweener.Kill();
        }
        // 0 on a decibel mixer parameter means no attenuation, which undoes the -80 fade; pitch
        // goes back to 1 because Update writes it only while time is slowed.
        SetMixerVolume(levelFxMixer, LEVEL_FX_VOL_PARAMER_NAME, 0f);
        SetMixerVolume(levelFxMixer, LEVEL_FX_PITCH_PARAMER_NAME, 1f);
    }

    private void HandleOnLevelEnd(Level level)
    {
        var levelFxBus = FindBus(m_soundGroupCreator, "LevelFx");
        var levelFxMixer = levelFxBus.mixerChannel.audioMixer;

        // Fades the bus volume from its current mixer value to -80, the bottom of Unity's mixer
        // decibel range, over one second; SetUpdate(true) runs the tween on unscaled time, so a
        // slowed or paused game still lets it finish.
        m_levelFxFadeTweener = DOTween.To(
            () => { return MixerVolume(levelFxMixer, LEVEL_FX_VOL_PARAMER_NAME); },
            (vol) => { SetMixerVolume(levelFxMixer, LEVEL_FX_VOL_PARAMER_NAME, vol); },
            -80.0f, LEVEL_FX_FADE_DURATION).SetUpdate(true);
    }

    /// <summary>
    /// Linear search by bus name; returns the first match, or null when no bus has that name.
    /// </summary>
    private GroupBus FindBus(DynamicSoundGroupCreator groupCreator, string busName )
    {
        foreach (GroupBus bus in groupCreator.groupBuses)
        {
            if ( bus.busName == busName)
            {
                return bus;
            }
        }

        return null;
    }

    private float MixerVolume(AudioMixer mixer, string volumeParameterName)
    {
        float volume = 0f;
        mixer.GetFloat(volumeParameterName, out volume);
        return volume;
    }

    private void SetMixerVolume(AudioMixer mixer, string volumeParameterName, float volume)
    {
        // Used for both the volume and the pitch parameter.
        mixer.SetFloat(volumeParameterName, volume);
    }
}
