/*
 * Holds the intro, game and tutorial LevelCameras and builds the tutorial one in Awake as a copy
 * of the game camera that renders only the tutorial layer over the others. The intro camera starts
 * active, and TweenToGameCamera hands over to the game camera with a move from the intro's pose to
 * the game camera's own reset pose.
 */
using UnityEngine;

public class LevelCameras : MonoBehaviour
{
    public LevelCamera Intro
    {
        get { return m_introCamera; }
        set { m_introCamera = value; }
    }

    public LevelCamera Game
    {
        get { return m_gameCamera; }
        set { m_gameCamera = value; }
    }

    public LevelCamera TutorialCamera
    {
        get { return m_tutorialCamera; }
    }

    [SerializeField]
    private LevelCamera m_introCamera;

    [SerializeField]
    private LevelCamera m_gameCamera;

    [SerializeField]
    private LevelCamera m_tutorialCamera;

    private void Awake()
    {
        // Cloned before any Init, so the copy starts from the game camera's scene pose and then
        // gets its own Init like the others.
        m_tutorialCamera = CreateTutorialCamera(m_gameCamera);

        m_introCamera.Init();
        m_gameCamera.Init();
        m_tutorialCamera.Init();

        m_introCamera.gameObject.SetActive(false);
        m_gameCamera.gameObject.SetActive(false);
        // All three are switched off, and then only the intro camera is switched back on.
        m_tutorialCamera.gameObject.SetActive(false);

        m_introCamera.gameObject.SetActive(true);
    }

    public void TweenToGameCamera(float duration, System.Action completeCallback)
    {
        m_gameCamera.gameObject.SetActive(false);
        m_introCamera.gameObject.SetActive(false);

        m_gameCamera.gameObject.SetActive(true);

        // Snapping to the intro pose first makes the switch seamless; the tween then carries the
        // game camera back to the pose Init recorded.
        m_gameCamera.Match(m_introCamera);
        m_gameCamera.TweenToResetPosition(duration, completeCallback);
    }

    public void ResetGameCamera()
    {
        m_gameCamera.ResetCamera();
    }

    private LevelCamera CreateTutorialCamera( LevelCamera toDuplicate )
    {
        // Unity's Instantiate remaps references within the copied object, so Standard and IPad
        // below are the clone's cameras, not the game camera's.
        var camera = GameObject.Instantiate(toDuplicate.gameObject).GetComponent<LevelCamera>();
        camera.name = "Tutorial";

        ConfigureTutorialCamera(camera.Standard);
        ConfigureTutorialCamera(camera.IPad);

        return camera;
    }

    private void ConfigureTutorialCamera( Camera camera )
    {
        camera.gameObject.RemoveComponent<FxPro>();
        camera.cullingMask = SRLayers.Tutorial.mask;
        // Clearing only depth keeps what earlier cameras drew, so tutorial-layer objects appear on
        // top of the game view.
        camera.clearFlags = CameraClearFlags.Depth;
    }
}
