using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using TypeSafe;
using DG.Tweening;
using DG.Tweening.Core;
using DarkTonic.MasterAudio;
using ISD;
using Mystery_Squiggle;
using ChartboostSDK;
using Facebook.Unity;
using ArabicSupport;

/// <summary>
/// Type-safe access to the game's resources.
/// </summary>
public sealed class SRResources
{
    const string _tsInternal = "1.2.2-Unity5";
    
    private SRResources() { }

    /// <summary>
    /// Every property below reads this list by position, so entries must keep their order.
    /// Inserting, removing or reordering one shifts the others. An accessor then returns a
    /// different asset of the same type, or null where the "as" cast meets a different type.
    /// </summary>
    static IList<IResource> __ts_internal_resources = (new List<IResource>
    {
        new Resource<ChartboostSDK.CBSettings>("ChartboostSettings", "ChartboostSettings"),
        new Resource<UnityEngine.Shader>("SSAOPro_v2", "SSAOPro_v2"),
        new Resource<UnityEngine.Texture2D>("filmgrain_01", "filmgrain_01"),
        new Resource<AmazonNativeSettings>("AmazonNativeSettings", "AmazonNativeSettings"),
        new Resource<UnityEngine.Material>("FxProDummyMat", "FxProDummyMat"),
        new PrefabResource("Particle Playground System", "Particle Playground System"),
        new Resource<UnityEngine.TextAsset>("DOFProBokeh", "DOFProBokeh"),
        new Resource<UnityEngine.Material>("BloomDummyMat", "BloomDummyMat"),
        new Resource<UnityEngine.Shader>("FxPro", "FxPro"),
        new PrefabResource("Playground Manager", "Playground Manager"),
        new Resource<UnityEngine.TextAsset>("SSAOPro", "SSAOPro"),
        new Resource<UnityEngine.Texture2D>("noise", "noise"),
        new Resource<UnityEngine.Material>("DOFDummyMat", "DOFDummyMat"),
        new Resource<UnityEngine.Shader>("FxProTap", "FxProTap"),
        new Resource<UnityEngine.Material>("TapDummyMat", "TapDummyMat"),
        new Resource<SocialPlatfromSettings>("SocialSettings", "SocialSettings"),
        new Resource<UnityEngine.Shader>("DOFPro", "DOFPro"),
        new Resource<UnityEngine.TextAsset>("LensCurvature", "LensCurvature"),
        new Resource<ISDSettings>("ISDSettingsResource", "ISDSettingsResource"),
        new Resource<UnityEngine.TextAsset>("SeparableBlur", "SeparableBlur"),
        new Resource<UnityEngine.Texture2D>("filmgrain_03", "filmgrain_03"),
        new Resource<UnityEngine.Texture2D>("lens_curvature_grid", "lens_curvature_grid"),
        new Resource<Facebook.Unity.FacebookSettings>("FacebookSettings", "FacebookSettings"),
        new Resource<UnityEngine.TextAsset>("JSSDKBindings", "JSSDKBindings"),
        new Resource<UnityEngine.Texture2D>("filmgrain_02", "filmgrain_02"),
        new Resource<UnityEngine.Texture2D>("filmgrain_04", "filmgrain_04"),
        new Resource<DG.Tweening.Core.DOTweenSettings>("DOTweenSettings", "DOTweenSettings"),
        new Resource<UnityEngine.Font>("ARIAL", "ARIAL"),
        new PrefabResource("I2Languages", "I2Languages"),
        new Resource<UnityEngine.Shader>("BloomPro", "BloomPro"),
        new Resource<AndroidNativeSettings>("AndroidNativeSettings", "AndroidNativeSettings"),
        new Resource<UnityEngine.TextAsset>("FxProInclude", "FxProInclude"),
    }).AsReadOnly();
    /// <summary>
    /// Path: <c>ChartboostSettings</c>
    /// </summary>
    public static Resource<ChartboostSDK.CBSettings> ChartboostSettings { get { return __ts_internal_resources[0] as Resource<ChartboostSDK.CBSettings>; } }
    public static Resource<UnityEngine.Shader> SSAOPro_v2 { get { return __ts_internal_resources[1] as Resource<UnityEngine.Shader>; } }
    public static Resource<UnityEngine.Texture2D> filmgrain_01 { get { return __ts_internal_resources[2] as Resource<UnityEngine.Texture2D>; } }
    public static Resource<AmazonNativeSettings> AmazonNativeSettings { get { return __ts_internal_resources[3] as Resource<AmazonNativeSettings>; } }
    public static Resource<UnityEngine.Material> FxProDummyMat { get { return __ts_internal_resources[4] as Resource<UnityEngine.Material>; } }
    public static PrefabResource Particle_Playground_System { get { return __ts_internal_resources[5] as PrefabResource; } }
    public static Resource<UnityEngine.TextAsset> DOFProBokeh { get { return __ts_internal_resources[6] as Resource<UnityEngine.TextAsset>; } }
    public static Resource<UnityEngine.Material> BloomDummyMat { get { return __ts_internal_resources[7] as Resource<UnityEngine.Material>; } }
    public static Resource<UnityEngine.Shader> FxPro { get { return __ts_internal_resources[8] as Resource<UnityEngine.Shader>; } }
    public static PrefabResource Playground_Manager { get { return __ts_internal_resources[9] as PrefabResource; } }
    public static Resource<UnityEngine.TextAsset> SSAOPro { get { return __ts_internal_resources[10] as Resource<UnityEngine.TextAsset>; } }
    public static Resource<UnityEngine.Texture2D> noise { get { return __ts_internal_resources[11] as Resource<UnityEngine.Texture2D>; } }
    public static Resource<UnityEngine.Material> DOFDummyMat { get { return __ts_internal_resources[12] as Resource<UnityEngine.Material>; } }
    public static Resource<UnityEngine.Shader> FxProTap { get { return __ts_internal_resources[13] as Resource<UnityEngine.Shader>; } }
    public static Resource<UnityEngine.Material> TapDummyMat { get { return __ts_internal_resources[14] as Resource<UnityEngine.Material>; } }
    public static Resource<SocialPlatfromSettings> SocialSettings { get { return __ts_internal_resources[15] as Resource<SocialPlatfromSettings>; } }
    public static Resource<UnityEngine.Shader> DOFPro { get { return __ts_internal_resources[16] as Resource<UnityEngine.Shader>; } }
    public static Resource<UnityEngine.TextAsset> LensCurvature { get { return __ts_internal_resources[17] as Resource<UnityEngine.TextAsset>; } }
    public static Resource<ISDSettings> ISDSettingsResource { get { return __ts_internal_resources[18] as Resource<ISDSettings>; } }
    public static Resource<UnityEngine.TextAsset> SeparableBlur { get { return __ts_internal_resources[19] as Resource<UnityEngine.TextAsset>; } }
    public static Resource<UnityEngine.Texture2D> filmgrain_03 { get { return __ts_internal_resources[20] as Resource<UnityEngine.Texture2D>; } }
    public static Resource<UnityEngine.Texture2D> lens_curvature_grid { get { return __ts_internal_resources[21] as Resource<UnityEngine.Texture2D>; } }
    public static Resource<Facebook.Unity.FacebookSettings> FacebookSettings { get { return __ts_internal_resources[22] as Resource<Facebook.Unity.FacebookSettings>; } }
    public static Resource<UnityEngine.TextAsset> JSSDKBindings { get { return __ts_internal_resources[23] as Resource<UnityEngine.TextAsset>; } }
    public static Resource<UnityEngine.Texture2D> filmgrain_02 { get { return __ts_internal_resources[24] as Resource<UnityEngine.Texture2D>; } }
    public static Resource<UnityEngine.Texture2D> filmgrain_04 { get { return __ts_internal_resources[25] as Resource<UnityEngine.Texture2D>; } }
    public static Resource<DG.Tweening.Core.DOTweenSettings> DOTweenSettings { get { return __ts_internal_resources[26] as Resource<DG.Tweening.Core.DOTweenSettings>; } }
    public static Resource<UnityEngine.Font> ARIAL { get { return __ts_internal_resources[27] as Resource<UnityEngine.Font>; } }
    public static PrefabResource I2Languages { get { return __ts_internal_resources[28] as PrefabResource; } }
    public static Resource<UnityEngine.Shader> BloomPro { get { return __ts_internal_resources[29] as Resource<UnityEngine.Shader>; } }
    public static Resource<AndroidNativeSettings> AndroidNativeSettings { get { return __ts_internal_resources[30] as Resource<AndroidNativeSettings>; } }
    public static Resource<UnityEngine.TextAsset> FxProInclude { get { return __ts_internal_resources[31] as Resource<UnityEngine.TextAsset>; } }

    /// <summary>
    /// Returns a list of the contents of this class.
    /// </summary>
    public static IList<IResource> GetContents()
    {
        // This returns the shared read-only list itself, not a copy, so every caller sees the same
        // instance.
        return __ts_internal_resources;
    }

    /// <summary>
    /// This stays null until the first GetContentsRecursive call fills it. It is never cleared, so
    /// later changes to any subgroup list would not show up here.
    /// </summary>
    static IList<IResource> __ts_internal_recursiveLookupCache;
    /// <summary>
    /// Returns a list of all resources stored in this class or its subclasses.
    /// </summary>
    public static IList<IResource> GetContentsRecursive()
    {
        // The check and the assignment below are not locked. Two threads calling this at the same
        // time may each build a list, and the last one to assign wins. Both lists hold the same
        // entries.
        if(__ts_internal_recursiveLookupCache != null)
		{
			return __ts_internal_recursiveLookupCache;
		}

		// This is a plain mutable List, and it becomes the cache, so it is also what every later
		// caller receives. Anything a caller adds or removes here changes all later results.
		List<IResource> values = new List<IResource>();
		// This group's own entries come first, then each subgroup's entries in the order of the
		// calls below. Callers that rely on position depend on this order.
		values.AddRange(GetContents());
        // Each subgroup builds and caches its own recursive list the first time it is asked. Later
        // calls here copy from those caches.
        values.AddRange(SRResources.Gameplay.GetContentsRecursive());
        values.AddRange(SRResources.Materials.GetContentsRecursive());
        values.AddRange(SRResources.References.GetContentsRecursive());
        values.AddRange(SRResources.SRDebugger.GetContentsRecursive());
        values.AddRange(SRResources.Prefabs.GetContentsRecursive());
        // Some names repeat across groups, such as "UI" for both a prefab and a music clip and
        // "Decal" for both a material and a prefab. The combined list holds both, so tell them
        // apart by type or path, not by name.
        values.AddRange(SRResources.Icons.GetContentsRecursive());
        values.AddRange(SRResources.Music.GetContentsRecursive());

		__ts_internal_recursiveLookupCache = values;
        
        return __ts_internal_recursiveLookupCache;
    }

    /// <summary>
    /// Returns a list of all resources of type T in this resources class, cast to that type.
    /// </summary>
    public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
    {
        // Only entries whose asset type fits TResource are kept. Prefab entries and settings
        // assets drop out of, for example, a Texture2D query.
        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
    }

    /// <summary>
    /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
    /// </summary>
    public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
    {
        // This filters the cached combined list, so a new filtered list is built on each call even
        // though the source list is reused.
        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
    }

    /// <summary>
    /// This unloads only this class's direct entries; assets under the nested groups stay loaded.
    /// </summary>
    public static void UnloadAll()
    {
        TypeSafeUtil.UnloadAll(GetContents());
    }
    
    /// <summary>
    /// This is private and belongs to an instance, yet the only constructor is private, so it can
    /// only be reached from inside this class.
    /// </summary>
    private void UnloadAllRecursive()
    {
        TypeSafeUtil.UnloadAll(GetContentsRecursive());
    }
    
    /// <summary>
    /// Level area assets sit in this group's own list. The per-level and per-scene data live in the
    /// nested LevelData and SceneData groups.
    /// </summary>
    public sealed class Gameplay
    {
        private Gameplay() { }
        /// <summary>
        /// The list order is not by area number; each property index matches its slot in this list,
        /// not the number in its name. Area05, for example, is at index 0.
        /// </summary>
        static IList<IResource> __ts_internal_resources = (new List<IResource>
        {
            new Resource<LevelAreaData>("Area05", "Gameplay/Area05"),
            new Resource<LevelAreaData>("Area01", "Gameplay/Area01"),
            new Resource<LevelAreaData>("Area07", "Gameplay/Area07"),
            new Resource<LevelAreaData>("Area09", "Gameplay/Area09"),
            new Resource<LevelAreaData>("Area06", "Gameplay/Area06"),
            new Resource<LevelAreaData>("Area10", "Gameplay/Area10"),
            new Resource<LevelAreaData>("Area08", "Gameplay/Area08"),
            new Resource<LevelAreaData>("Area02", "Gameplay/Area02"),
            new Resource<LevelAreaData>("Area03", "Gameplay/Area03"),
            new Resource<LevelAreaData>("Area11", "Gameplay/Area11"),
            new Resource<LevelAreaData>("Area04", "Gameplay/Area04"),
        }).AsReadOnly();
        /// <summary>
        /// Index 0 is Area05 because that is where it sits in the list above. Renumbering areas
        /// means editing both the list and these indices together.
        /// </summary>
        public static Resource<LevelAreaData> Area05 { get { return __ts_internal_resources[0] as Resource<LevelAreaData>; } }
        public static Resource<LevelAreaData> Area01 { get { return __ts_internal_resources[1] as Resource<LevelAreaData>; } }
        public static Resource<LevelAreaData> Area07 { get { return __ts_internal_resources[2] as Resource<LevelAreaData>; } }
        public static Resource<LevelAreaData> Area09 { get { return __ts_internal_resources[3] as Resource<LevelAreaData>; } }
        public static Resource<LevelAreaData> Area06 { get { return __ts_internal_resources[4] as Resource<LevelAreaData>; } }
        public static Resource<LevelAreaData> Area10 { get { return __ts_internal_resources[5] as Resource<LevelAreaData>; } }
        public static Resource<LevelAreaData> Area08 { get { return __ts_internal_resources[6] as Resource<LevelAreaData>; } }
        public static Resource<LevelAreaData> Area02 { get { return __ts_internal_resources[7] as Resource<LevelAreaData>; } }
        public static Resource<LevelAreaData> Area03 { get { return __ts_internal_resources[8] as Resource<LevelAreaData>; } }
        public static Resource<LevelAreaData> Area11 { get { return __ts_internal_resources[9] as Resource<LevelAreaData>; } }
        public static Resource<LevelAreaData> Area04 { get { return __ts_internal_resources[10] as Resource<LevelAreaData>; } }

        /// <summary>
        /// Returns a list of the contents of this class.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }

        static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Returns a list of all resources stored in this class or its subclasses.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            if(__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }

            List<IResource> values = new List<IResource>();
            values.AddRange(GetContents());
            // Level data comes before scene data in the combined list, matching the order of these
            // two calls.
            values.AddRange(SRResources.Gameplay.LevelData.GetContentsRecursive());
            values.AddRange(SRResources.Gameplay.SceneData.GetContentsRecursive());

            __ts_internal_recursiveLookupCache = values;

            return __ts_internal_recursiveLookupCache;
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }

        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        /// <summary>
        /// This shares its name with the top-level LevelData type, which is why the entries in the
        /// nested area groups write global::LevelData.
        /// </summary>
        public sealed class LevelData
        {
            private LevelData() { }
            /// <summary>
            /// This group holds no assets of its own. Its GetContents is always empty, and its
            /// UnloadAll does nothing; only the recursive forms reach the areas.
            /// </summary>
            static IList<IResource> __ts_internal_resources = (new List<IResource>
            {
            }).AsReadOnly();

            /// <summary>
            /// Returns a list of the contents of this class.
            /// </summary>
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

			static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Returns a list of all resources stored in this class or its subclasses.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
				if(__ts_internal_recursiveLookupCache != null)
				{
					return __ts_internal_recursiveLookupCache;
				}

				List<IResource> values = new List<IResource>();
				values.AddRange(GetContents());
                // The areas are added in this fixed, non-numeric order, Area4 first and Area6
                // last. The combined list follows this order, not the area numbers.
                values.AddRange(SRResources.Gameplay.LevelData.Area4.GetContentsRecursive());
                values.AddRange(SRResources.Gameplay.LevelData.Area7.GetContentsRecursive());
                values.AddRange(SRResources.Gameplay.LevelData.Area9.GetContentsRecursive());
                values.AddRange(SRResources.Gameplay.LevelData.Area5.GetContentsRecursive());
                values.AddRange(SRResources.Gameplay.LevelData.Area1.GetContentsRecursive());
                values.AddRange(SRResources.Gameplay.LevelData.Area10.GetContentsRecursive());
                values.AddRange(SRResources.Gameplay.LevelData.Area2.GetContentsRecursive());
                values.AddRange(SRResources.Gameplay.LevelData.Area11.GetContentsRecursive());
                values.AddRange(SRResources.Gameplay.LevelData.Area3.GetContentsRecursive());
                values.AddRange(SRResources.Gameplay.LevelData.Area8.GetContentsRecursive());
                values.AddRange(SRResources.Gameplay.LevelData.Area6.GetContentsRecursive());

				__ts_internal_recursiveLookupCache = values;

                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll()
			{
				TypeSafeUtil.UnloadAll(GetContents());
			}
			
			private void UnloadAllRecursive()
			{
				TypeSafeUtil.UnloadAll(GetContentsRecursive());
			}
			
			/// <summary>
			/// This holds six level data assets; each area group below follows the same six-entry
			/// layout.
			/// </summary>
			public sealed class Area4
    		{
				private Area4()	{ }
		        /// <summary>
		        /// The global:: prefix is needed because inside LevelData the plain name LevelData
		        /// would mean the enclosing nested class, not the asset type.
		        /// </summary>
		        static IList<IResource> __ts_internal_resources =  (new List<IResource>
		        {
		            new Resource<global::LevelData>("Level21Data", "Gameplay/LevelData/Area4/Level21Data"),
		            new Resource<global::LevelData>("Level20Data", "Gameplay/LevelData/Area4/Level20Data"),
		            new Resource<global::LevelData>("Level24Data", "Gameplay/LevelData/Area4/Level24Data"),
		            new Resource<global::LevelData>("Level23Data", "Gameplay/LevelData/Area4/Level23Data"),
		            new Resource<global::LevelData>("Level19Data", "Gameplay/LevelData/Area4/Level19Data"),
		            new Resource<global::LevelData>("Level22Data", "Gameplay/LevelData/Area4/Level22Data"),
		        }).AsReadOnly();
		        /// <summary>
		        /// Level21Data is at index 0 because that is its slot in the list; the level number
		        /// in the name has no part in the lookup.
		        /// </summary>
		        public static Resource<global::LevelData> Level21Data { get { return __ts_internal_resources[0] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level20Data { get { return __ts_internal_resources[1] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level24Data { get { return __ts_internal_resources[2] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level23Data { get { return __ts_internal_resources[3] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level19Data { get { return __ts_internal_resources[4] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level22Data { get { return __ts_internal_resources[5] as Resource<global::LevelData>; } }

		        /// <summary>
		        /// Returns a list of the contents of this class.
		        /// </summary>
		        public static IList<IResource> GetContents()
		        {
		            return __ts_internal_resources;
		        }

				static IList<IResource> __ts_internal_recursiveLookupCache;
		        /// <summary>
		        /// Returns a list of all resources stored in this class or its subclasses.
		        /// </summary>
		        public static IList<IResource> GetContentsRecursive()
		        {
					if(__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> values = new List<IResource>();
					// This group has no subgroups, so its recursive list is a copy of its own
					// entries.
					values.AddRange(GetContents());

					__ts_internal_recursiveLookupCache = values;

		            return __ts_internal_recursiveLookupCache;
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		        }

		        public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				
				private void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
	    	}
			
			public sealed class Area7
    		{
				private Area7()	{ }
		        static IList<IResource> __ts_internal_resources =  (new List<IResource>
		        {
		            new Resource<global::LevelData>("Level40Data", "Gameplay/LevelData/Area7/Level40Data"),
		            new Resource<global::LevelData>("Level41Data", "Gameplay/LevelData/Area7/Level41Data"),
		            new Resource<global::LevelData>("Level37Data", "Gameplay/LevelData/Area7/Level37Data"),
		            new Resource<global::LevelData>("Level38Data", "Gameplay/LevelData/Area7/Level38Data"),
		            new Resource<global::LevelData>("Level39Data", "Gameplay/LevelData/Area7/Level39Data"),
		            new Resource<global::LevelData>("Level42Data", "Gameplay/LevelData/Area7/Level42Data"),
		        }).AsReadOnly();
		        public static Resource<global::LevelData> Level40Data { get { return __ts_internal_resources[0] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level41Data { get { return __ts_internal_resources[1] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level37Data { get { return __ts_internal_resources[2] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level38Data { get { return __ts_internal_resources[3] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level39Data { get { return __ts_internal_resources[4] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level42Data { get { return __ts_internal_resources[5] as Resource<global::LevelData>; } }

		        /// <summary>
		        /// Returns a list of the contents of this class.
		        /// </summary>
		        public static IList<IResource> GetContents()
		        {
		            return __ts_internal_resources;
		        }

				static IList<IResource> __ts_internal_recursiveLookupCache;
		        /// <summary>
		        /// Returns a list of all resources stored in this class or its subclasses.
		        /// </summary>
		        public static IList<IResource> GetContentsRecursive()
		        {
					if(__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> values = new List<IResource>();
					values.AddRange(GetContents());

					__ts_internal_recursiveLookupCache = values;

		            return __ts_internal_recursiveLookupCache;
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		        }

		        public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				
				private void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
	    	}
			
			public sealed class Area9
    		{
				private Area9()	{ }
		        static IList<IResource> __ts_internal_resources =  (new List<IResource>
		        {
		            new Resource<global::LevelData>("Level51Data", "Gameplay/LevelData/Area9/Level51Data"),
		            new Resource<global::LevelData>("Level50Data", "Gameplay/LevelData/Area9/Level50Data"),
		            new Resource<global::LevelData>("Level52Data", "Gameplay/LevelData/Area9/Level52Data"),
		            new Resource<global::LevelData>("Level54Data", "Gameplay/LevelData/Area9/Level54Data"),
		            new Resource<global::LevelData>("Level53Data", "Gameplay/LevelData/Area9/Level53Data"),
		            new Resource<global::LevelData>("Level49Data", "Gameplay/LevelData/Area9/Level49Data"),
		        }).AsReadOnly();
		        public static Resource<global::LevelData> Level51Data { get { return __ts_internal_resources[0] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level50Data { get { return __ts_internal_resources[1] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level52Data { get { return __ts_internal_resources[2] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level54Data { get { return __ts_internal_resources[3] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level53Data { get { return __ts_internal_resources[4] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level49Data { get { return __ts_internal_resources[5] as Resource<global::LevelData>; } }

		        /// <summary>
		        /// Returns a list of the contents of this class.
		        /// </summary>
		        public static IList<IResource> GetContents()
		        {
		            return __ts_internal_resources;
		        }

				static IList<IResource> __ts_internal_recursiveLookupCache;
		        /// <summary>
		        /// Returns a list of all resources stored in this class or its subclasses.
		        /// </summary>
		        public static IList<IResource> GetContentsRecursive()
		        {
					if(__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> values = new List<IResource>();
					values.AddRange(GetContents());

					__ts_internal_recursiveLookupCache = values;

		            return __ts_internal_recursiveLookupCache;
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		        }

		        public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				
				private void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
	    	}
			
			public sealed class Area5
    		{
				private Area5()	{ }
		        static IList<IResource> __ts_internal_resources =  (new List<IResource>
		        {
		            new Resource<global::LevelData>("Level26Data", "Gameplay/LevelData/Area5/Level26Data"),
		            new Resource<global::LevelData>("Level25Data", "Gameplay/LevelData/Area5/Level25Data"),
		            new Resource<global::LevelData>("Level28Data", "Gameplay/LevelData/Area5/Level28Data"),
		            new Resource<global::LevelData>("Level30Data", "Gameplay/LevelData/Area5/Level30Data"),
		            new Resource<global::LevelData>("Level27Data", "Gameplay/LevelData/Area5/Level27Data"),
		            new Resource<global::LevelData>("Level29Data", "Gameplay/LevelData/Area5/Level29Data"),
		        }).AsReadOnly();
		        public static Resource<global::LevelData> Level26Data { get { return __ts_internal_resources[0] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level25Data { get { return __ts_internal_resources[1] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level28Data { get { return __ts_internal_resources[2] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level30Data { get { return __ts_internal_resources[3] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level27Data { get { return __ts_internal_resources[4] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level29Data { get { return __ts_internal_resources[5] as Resource<global::LevelData>; } }

		        /// <summary>
		        /// Returns a list of the contents of this class.
		        /// </summary>
		        public static IList<IResource> GetContents()
		        {
		            return __ts_internal_resources;
		        }

				static IList<IResource> __ts_internal_recursiveLookupCache;
		        /// <summary>
		        /// Returns a list of all resources stored in this class or its subclasses.
		        /// </summary>
		        public static IList<IResource> GetContentsRecursive()
		        {
					if(__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> values = new List<IResource>();
					values.AddRange(GetContents());

					__ts_internal_recursiveLookupCache = values;

		            return __ts_internal_recursiveLookupCache;
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		        }

		        public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				
				private void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
	    	}
			
			public sealed class Area1
    		{
				private Area1()	{ }
		        static IList<IResource> __ts_internal_resources =  (new List<IResource>
		        {
		            new Resource<global::LevelData>("Level6Data", "Gameplay/LevelData/Area1/Level6Data"),
		            new Resource<global::LevelData>("Level2Data", "Gameplay/LevelData/Area1/Level2Data"),
		            new Resource<global::LevelData>("Level3Data", "Gameplay/LevelData/Area1/Level3Data"),
		            new Resource<global::LevelData>("Level5Data", "Gameplay/LevelData/Area1/Level5Data"),
		            new Resource<global::LevelData>("Level1Data", "Gameplay/LevelData/Area1/Level1Data"),
		            new Resource<global::LevelData>("Level4Data", "Gameplay/LevelData/Area1/Level4Data"),
		        }).AsReadOnly();
		        public static Resource<global::LevelData> Level6Data { get { return __ts_internal_resources[0] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level2Data { get { return __ts_internal_resources[1] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level3Data { get { return __ts_internal_resources[2] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level5Data { get { return __ts_internal_resources[3] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level1Data { get { return __ts_internal_resources[4] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level4Data { get { return __ts_internal_resources[5] as Resource<global::LevelData>; } }

		        /// <summary>
		        /// Returns a list of the contents of this class.
		        /// </summary>
		        public static IList<IResource> GetContents()
		        {
		            return __ts_internal_resources;
		        }

				static IList<IResource> __ts_internal_recursiveLookupCache;
		        /// <summary>
		        /// Returns a list of all resources stored in this class or its subclasses.
		        /// </summary>
		        public static IList<IResource> GetContentsRecursive()
		        {
					if(__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> values = new List<IResource>();
					values.AddRange(GetContents());

					__ts_internal_recursiveLookupCache = values;

		            return __ts_internal_recursiveLookupCache;
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		        }

		        public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				
				private void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
	    	}
			
			public sealed class Area10
    		{
				private Area10()	{ }
		        static IList<IResource> __ts_internal_resources =  (new List<IResource>
		        {
		            new Resource<global::LevelData>("Level57Data", "Gameplay/LevelData/Area10/Level57Data"),
		            new Resource<global::LevelData>("Level58Data", "Gameplay/LevelData/Area10/Level58Data"),
		            new Resource<global::LevelData>("Level55Data", "Gameplay/LevelData/Area10/Level55Data"),
		            new Resource<global::LevelData>("Level56Data", "Gameplay/LevelData/Area10/Level56Data"),
		            new Resource<global::LevelData>("Level59Data", "Gameplay/LevelData/Area10/Level59Data"),
		            new Resource<global::LevelData>("Level60Data", "Gameplay/LevelData/Area10/Level60Data"),
		        }).AsReadOnly();
		        public static Resource<global::LevelData> Level57Data { get { return __ts_internal_resources[0] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level58Data { get { return __ts_internal_resources[1] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level55Data { get { return __ts_internal_resources[2] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level56Data { get { return __ts_internal_resources[3] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level59Data { get { return __ts_internal_resources[4] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level60Data { get { return __ts_internal_resources[5] as Resource<global::LevelData>; } }

		        /// <summary>
		        /// Returns a list of the contents of this class.
		        /// </summary>
		        public static IList<IResource> GetContents()
		        {
		            return __ts_internal_resources;
		        }

				static IList<IResource> __ts_internal_recursiveLookupCache;
		        /// <summary>
		        /// Returns a list of all resources stored in this class or its subclasses.
		        /// </summary>
		        public static IList<IResource> GetContentsRecursive()
		        {
					if(__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> values = new List<IResource>();
					values.AddRange(GetContents());

					__ts_internal_recursiveLookupCache = values;

		            return __ts_internal_recursiveLookupCache;
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		        }

		        public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				
				private void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
	    	}
			
			public sealed class Area2
    		{
				private Area2()	{ }
		        static IList<IResource> __ts_internal_resources =  (new List<IResource>
		        {
		            new Resource<global::LevelData>("Level10Data", "Gameplay/LevelData/Area2/Level10Data"),
		            new Resource<global::LevelData>("Level12Data", "Gameplay/LevelData/Area2/Level12Data"),
		            new Resource<global::LevelData>("Level7Data", "Gameplay/LevelData/Area2/Level7Data"),
		            new Resource<global::LevelData>("Level11Data", "Gameplay/LevelData/Area2/Level11Data"),
		            new Resource<global::LevelData>("Level9Data", "Gameplay/LevelData/Area2/Level9Data"),
		            new Resource<global::LevelData>("Level8Data", "Gameplay/LevelData/Area2/Level8Data"),
		        }).AsReadOnly();
		        public static Resource<global::LevelData> Level10Data { get { return __ts_internal_resources[0] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level12Data { get { return __ts_internal_resources[1] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level7Data { get { return __ts_internal_resources[2] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level11Data { get { return __ts_internal_resources[3] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level9Data { get { return __ts_internal_resources[4] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level8Data { get { return __ts_internal_resources[5] as Resource<global::LevelData>; } }

		        /// <summary>
		        /// Returns a list of the contents of this class.
		        /// </summary>
		        public static IList<IResource> GetContents()
		        {
		            return __ts_internal_resources;
		        }

				static IList<IResource> __ts_internal_recursiveLookupCache;
		        /// <summary>
		        /// Returns a list of all resources stored in this class or its subclasses.
		        /// </summary>
		        public static IList<IResource> GetContentsRecursive()
		        {
					if(__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> values = new List<IResource>();
					values.AddRange(GetContents());

					__ts_internal_recursiveLookupCache = values;

		            return __ts_internal_recursiveLookupCache;
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		        }

		        public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				
				private void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
	    	}
			
			public sealed class Area11
    		{
				private Area11()	{ }
		        static IList<IResource> __ts_internal_resources =  (new List<IResource>
		        {
		            new Resource<global::LevelData>("Level61Data", "Gameplay/LevelData/Area11/Level61Data"),
		            new Resource<global::LevelData>("Level66Data", "Gameplay/LevelData/Area11/Level66Data"),
		            new Resource<global::LevelData>("Level62Data", "Gameplay/LevelData/Area11/Level62Data"),
		            new Resource<global::LevelData>("Level65Data", "Gameplay/LevelData/Area11/Level65Data"),
		            new Resource<global::LevelData>("Level63Data", "Gameplay/LevelData/Area11/Level63Data"),
		            new Resource<global::LevelData>("Level64Data", "Gameplay/LevelData/Area11/Level64Data"),
		        }).AsReadOnly();
		        public static Resource<global::LevelData> Level61Data { get { return __ts_internal_resources[0] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level66Data { get { return __ts_internal_resources[1] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level62Data { get { return __ts_internal_resources[2] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level65Data { get { return __ts_internal_resources[3] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level63Data { get { return __ts_internal_resources[4] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level64Data { get { return __ts_internal_resources[5] as Resource<global::LevelData>; } }

		        /// <summary>
		        /// Returns a list of the contents of this class.
		        /// </summary>
		        public static IList<IResource> GetContents()
		        {
		            return __ts_internal_resources;
		        }

				static IList<IResource> __ts_internal_recursiveLookupCache;
		        /// <summary>
		        /// Returns a list of all resources stored in this class or its subclasses.
		        /// </summary>
		        public static IList<IResource> GetContentsRecursive()
		        {
					if(__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> values = new List<IResource>();
					values.AddRange(GetContents());

					__ts_internal_recursiveLookupCache = values;

		            return __ts_internal_recursiveLookupCache;
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		        }

		        public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				
				private void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
	    	}
			
			public sealed class Area3
    		{
				private Area3()	{ }
		        static IList<IResource> __ts_internal_resources =  (new List<IResource>
		        {
		            new Resource<global::LevelData>("Level17Data", "Gameplay/LevelData/Area3/Level17Data"),
		            new Resource<global::LevelData>("Level16Data", "Gameplay/LevelData/Area3/Level16Data"),
		            new Resource<global::LevelData>("Level14Data", "Gameplay/LevelData/Area3/Level14Data"),
		            new Resource<global::LevelData>("Level15Data", "Gameplay/LevelData/Area3/Level15Data"),
		            new Resource<global::LevelData>("Level18Data", "Gameplay/LevelData/Area3/Level18Data"),
		            new Resource<global::LevelData>("Level13Data", "Gameplay/LevelData/Area3/Level13Data"),
		        }).AsReadOnly();
		        public static Resource<global::LevelData> Level17Data { get { return __ts_internal_resources[0] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level16Data { get { return __ts_internal_resources[1] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level14Data { get { return __ts_internal_resources[2] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level15Data { get { return __ts_internal_resources[3] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level18Data { get { return __ts_internal_resources[4] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level13Data { get { return __ts_internal_resources[5] as Resource<global::LevelData>; } }

		        /// <summary>
		        /// Returns a list of the contents of this class.
		        /// </summary>
		        public static IList<IResource> GetContents()
		        {
		            return __ts_internal_resources;
		        }

				static IList<IResource> __ts_internal_recursiveLookupCache;
		        /// <summary>
		        /// Returns a list of all resources stored in this class or its subclasses.
		        /// </summary>
		        public static IList<IResource> GetContentsRecursive()
		        {
					if(__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> values = new List<IResource>();
					values.AddRange(GetContents());

					__ts_internal_recursiveLookupCache = values;

		            return __ts_internal_recursiveLookupCache;
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		        }

		        public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				
				private void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
	    	}
			
			public sealed class Area8
    		{
				private Area8()	{ }
		        static IList<IResource> __ts_internal_resources =  (new List<IResource>
		        {
		            new Resource<global::LevelData>("Level44Data", "Gameplay/LevelData/Area8/Level44Data"),
		            new Resource<global::LevelData>("Level46Data", "Gameplay/LevelData/Area8/Level46Data"),
		            new Resource<global::LevelData>("Level48Data", "Gameplay/LevelData/Area8/Level48Data"),
		            new Resource<global::LevelData>("Level45Data", "Gameplay/LevelData/Area8/Level45Data"),
		            new Resource<global::LevelData>("Level47Data", "Gameplay/LevelData/Area8/Level47Data"),
		            new Resource<global::LevelData>("Level43Data", "Gameplay/LevelData/Area8/Level43Data"),
		        }).AsReadOnly();
		        public static Resource<global::LevelData> Level44Data { get { return __ts_internal_resources[0] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level46Data { get { return __ts_internal_resources[1] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level48Data { get { return __ts_internal_resources[2] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level45Data { get { return __ts_internal_resources[3] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level47Data { get { return __ts_internal_resources[4] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level43Data { get { return __ts_internal_resources[5] as Resource<global::LevelData>; } }

		        /// <summary>
		        /// Returns a list of the contents of this class.
		        /// </summary>
		        public static IList<IResource> GetContents()
		        {
		            return __ts_internal_resources;
		        }

				static IList<IResource> __ts_internal_recursiveLookupCache;
		        /// <summary>
		        /// Returns a list of all resources stored in this class or its subclasses.
		        /// </summary>
		        public static IList<IResource> GetContentsRecursive()
		        {
					if(__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> values = new List<IResource>();
					values.AddRange(GetContents());

					__ts_internal_recursiveLookupCache = values;

		            return __ts_internal_recursiveLookupCache;
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		        }

		        public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				
				private void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
	    	}
			
			public sealed class Area6
    		{
				private Area6()	{ }
		        static IList<IResource> __ts_internal_resources =  (new List<IResource>
		        {
		            new Resource<global::LevelData>("Level32Data", "Gameplay/LevelData/Area6/Level32Data"),
		            new Resource<global::LevelData>("Level35Data", "Gameplay/LevelData/Area6/Level35Data"),
		            new Resource<global::LevelData>("Level36Data", "Gameplay/LevelData/Area6/Level36Data"),
		            new Resource<global::LevelData>("Level33Data", "Gameplay/LevelData/Area6/Level33Data"),
		            new Resource<global::LevelData>("Level34Data", "Gameplay/LevelData/Area6/Level34Data"),
		            new Resource<global::LevelData>("Level31Data", "Gameplay/LevelData/Area6/Level31Data"),
		        }).AsReadOnly();
		        public static Resource<global::LevelData> Level32Data { get { return __ts_internal_resources[0] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level35Data { get { return __ts_internal_resources[1] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level36Data { get { return __ts_internal_resources[2] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level33Data { get { return __ts_internal_resources[3] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level34Data { get { return __ts_internal_resources[4] as Resource<global::LevelData>; } }
		        public static Resource<global::LevelData> Level31Data { get { return __ts_internal_resources[5] as Resource<global::LevelData>; } }

		        /// <summary>
		        /// Returns a list of the contents of this class.
		        /// </summary>
		        public static IList<IResource> GetContents()
		        {
		            return __ts_internal_resources;
		        }

				static IList<IResource> __ts_internal_recursiveLookupCache;
		        /// <summary>
		        /// Returns a list of all resources stored in this class or its subclasses.
		        /// </summary>
		        public static IList<IResource> GetContentsRecursive()
		        {
					if(__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> values = new List<IResource>();
					values.AddRange(GetContents());

					__ts_internal_recursiveLookupCache = values;

		            return __ts_internal_recursiveLookupCache;
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		        }

		        /// <summary>
		        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
		        /// </summary>
		        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		        {
		            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		        }

		        public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				
				private void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}
	    	}
		}

        /// <summary>
        /// This shares its name with the top-level SceneData type, which the entries name through
        /// global::.
        /// </summary>
        public sealed class SceneData
        {
            private SceneData() { }
            /// <summary>
            /// This list has 71 entries at indices 0 to 70. Property names below do not all match
            /// the names passed to the entries, so find an asset by its path string, not the
            /// property name.
            /// </summary>
            static IList<IResource> __ts_internal_resources = (new List<IResource>
            {
                new Resource<global::SceneData>("Z01_L01", "Gameplay/SceneData/Z01_L01"),
                new Resource<global::SceneData>("KimsArtTest22", "Gameplay/SceneData/KimsArtTest22"),
                new Resource<global::SceneData>("A_02", "Gameplay/SceneData/A_02"),
                new Resource<global::SceneData>("KimsArtTest03", "Gameplay/SceneData/KimsArtTest03"),
                new Resource<global::SceneData>("KimsArtTest23", "Gameplay/SceneData/KimsArtTest23"),
                new Resource<global::SceneData>("KimsArtTest05", "Gameplay/SceneData/KimsArtTest05"),
                new Resource<global::SceneData>("KimsArtTest21", "Gameplay/SceneData/KimsArtTest21"),
                new Resource<global::SceneData>("KimsArtTest31", "Gameplay/SceneData/KimsArtTest31"),
                new Resource<global::SceneData>("KimsArtTest30", "Gameplay/SceneData/KimsArtTest30"),
                new Resource<global::SceneData>("KimsArtTest18", "Gameplay/SceneData/KimsArtTest18"),
                new Resource<global::SceneData>("KimsArtTest47", "Gameplay/SceneData/KimsArtTest47"),
                new Resource<global::SceneData>("KimsArtTest", "Gameplay/SceneData/KimsArtTest"),
                new Resource<global::SceneData>("KimsArtTest37", "Gameplay/SceneData/KimsArtTest37"),
                new Resource<global::SceneData>("KimsArtTest55", "Gameplay/SceneData/KimsArtTest55"),
                new Resource<global::SceneData>("KimsArtTest57", "Gameplay/SceneData/KimsArtTest57"),
                new Resource<global::SceneData>("KimsArtTest33", "Gameplay/SceneData/KimsArtTest33"),
                new Resource<global::SceneData>("KimsArtTest62", "Gameplay/SceneData/KimsArtTest62"),
                new Resource<global::SceneData>("LeesCodeTest2", "Gameplay/SceneData/LeesCodeTest2"),
                new Resource<global::SceneData>("A_03", "Gameplay/SceneData/A_03"),
                new Resource<global::SceneData>("KimsArtTest61", "Gameplay/SceneData/KimsArtTest61"),
                new Resource<global::SceneData>("A_04", "Gameplay/SceneData/A_04"),
                new Resource<global::SceneData>("KimsArtTest58", "Gameplay/SceneData/KimsArtTest58"),
                new Resource<global::SceneData>("KimsArtTest15", "Gameplay/SceneData/KimsArtTest15"),
                new Resource<global::SceneData>("KimsArtTest39", "Gameplay/SceneData/KimsArtTest39"),
                new Resource<global::SceneData>("KimsArtTest38", "Gameplay/SceneData/KimsArtTest38"),
                new Resource<global::SceneData>("KimsArtTest56", "Gameplay/SceneData/KimsArtTest56"),
                new Resource<global::SceneData>("KimsArtTest46", "Gameplay/SceneData/KimsArtTest46"),
                new Resource<global::SceneData>("KimsArtTest60", "Gameplay/SceneData/KimsArtTest60"),
                new Resource<global::SceneData>("KimsArtTest24", "Gameplay/SceneData/KimsArtTest24"),
                new Resource<global::SceneData>("Z01_L02", "Gameplay/SceneData/Z01_L02"),
                new Resource<global::SceneData>("KimsArtTest26", "Gameplay/SceneData/KimsArtTest26"),
                new Resource<global::SceneData>("KimsArtTest09", "Gameplay/SceneData/KimsArtTest09"),
                new Resource<global::SceneData>("KimsArtTest16", "Gameplay/SceneData/KimsArtTest16"),
                new Resource<global::SceneData>("KimsArtTest08", "Gameplay/SceneData/KimsArtTest08"),
                new Resource<global::SceneData>("KimsArtTest40", "Gameplay/SceneData/KimsArtTest40"),
                new Resource<global::SceneData>("KimsArtTest04", "Gameplay/SceneData/KimsArtTest04"),
                new Resource<global::SceneData>("KimsArtTest02", "Gameplay/SceneData/KimsArtTest02"),
                new Resource<global::SceneData>("KimsArtTest06", "Gameplay/SceneData/KimsArtTest06"),
                new Resource<global::SceneData>("KimsArtTest36", "Gameplay/SceneData/KimsArtTest36"),
                new Resource<global::SceneData>("KimsArtTest11", "Gameplay/SceneData/KimsArtTest11"),
                new Resource<global::SceneData>("KimsArtTest54", "Gameplay/SceneData/KimsArtTest54"),
                new Resource<global::SceneData>("KimsArtTest44", "Gameplay/SceneData/KimsArtTest44"),
                new Resource<global::SceneData>("KimsArtTest49", "Gameplay/SceneData/KimsArtTest49"),
                new Resource<global::SceneData>("KimsArtTest12", "Gameplay/SceneData/KimsArtTest12"),
                new Resource<global::SceneData>("KimsArtTest35", "Gameplay/SceneData/KimsArtTest35"),
                new Resource<global::SceneData>("KimsArtTest53", "Gameplay/SceneData/KimsArtTest53"),
                new Resource<global::SceneData>("KimsArtTest52", "Gameplay/SceneData/KimsArtTest52"),
                new Resource<global::SceneData>("KimsArtTest34", "Gameplay/SceneData/KimsArtTest34"),
                new Resource<global::SceneData>("KimsArtTest48", "Gameplay/SceneData/KimsArtTest48"),
                new Resource<global::SceneData>("KimsArtTest32", "Gameplay/SceneData/KimsArtTest32"),
                new Resource<global::SceneData>("KimsArtTest59", "Gameplay/SceneData/KimsArtTest59"),
                new Resource<global::SceneData>("KimsArtTest27", "Gameplay/SceneData/KimsArtTest27"),
                new Resource<global::SceneData>("KimsArtTest50", "Gameplay/SceneData/KimsArtTest50"),
                new Resource<global::SceneData>("KimsArtTest29", "Gameplay/SceneData/KimsArtTest29"),
                new Resource<global::SceneData>("KimsArtTest20", "Gameplay/SceneData/KimsArtTest20"),
                new Resource<global::SceneData>("A_05", "Gameplay/SceneData/A_05"),
                new Resource<global::SceneData>("LeesCodeTest", "Gameplay/SceneData/LeesCodeTest"),
                new Resource<global::SceneData>("KimsArtTest07", "Gameplay/SceneData/KimsArtTest07"),
                new Resource<global::SceneData>("KimsArtTest41", "Gameplay/SceneData/KimsArtTest41"),
                new Resource<global::SceneData>("A_01", "Gameplay/SceneData/A_01"),
                new Resource<global::SceneData>("KimsArtTest45", "Gameplay/SceneData/KimsArtTest45"),
                new Resource<global::SceneData>("KimsArtTest14", "Gameplay/SceneData/KimsArtTest14"),
                new Resource<global::SceneData>("KimsArtTest10", "Gameplay/SceneData/KimsArtTest10"),
                new Resource<global::SceneData>("KimsArtTest13", "Gameplay/SceneData/KimsArtTest13"),
                new Resource<global::SceneData>("KimsArtTest17", "Gameplay/SceneData/KimsArtTest17"),
                new Resource<global::SceneData>("KimsArtTest19", "Gameplay/SceneData/KimsArtTest19"),
                new Resource<global::SceneData>("KimsArtTest42", "Gameplay/SceneData/KimsArtTest42"),
                new Resource<global::SceneData>("KimsArtTest43", "Gameplay/SceneData/KimsArtTest43"),
                new Resource<global::SceneData>("KimsArtTest25", "Gameplay/SceneData/KimsArtTest25"),
                new Resource<global::SceneData>("KimsArtTest28", "Gameplay/SceneData/KimsArtTest28"),
                new Resource<global::SceneData>("KimsArtTest51", "Gameplay/SceneData/KimsArtTest51"),
            }).AsReadOnly();
            /// <summary>
            /// The accessors follow list position. Index 1 returns the entry whose path ends in
            /// ArtTest22, whatever the property is called.
            /// </summary>
            public static Resource<global::SceneData> Z01_L01 { get { return __ts_internal_resources[0] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest22 { get { return __ts_internal_resources[1] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> A_02 { get { return __ts_internal_resources[2] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest03 { get { return __ts_internal_resources[3] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest23 { get { return __ts_internal_resources[4] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest05 { get { return __ts_internal_resources[5] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest21 { get { return __ts_internal_resources[6] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest31 { get { return __ts_internal_resources[7] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest30 { get { return __ts_internal_resources[8] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest18 { get { return __ts_internal_resources[9] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest47 { get { return __ts_internal_resources[10] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest { get { return __ts_internal_resources[11] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest37 { get { return __ts_internal_resources[12] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest55 { get { return __ts_internal_resources[13] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest57 { get { return __ts_internal_resources[14] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest33 { get { return __ts_internal_resources[15] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest62 { get { return __ts_internal_resources[16] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> PetesCodeTest2 { get { return __ts_internal_resources[17] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> A_03 { get { return __ts_internal_resources[18] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest61 { get { return __ts_internal_resources[19] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> A_04 { get { return __ts_internal_resources[20] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest58 { get { return __ts_internal_resources[21] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest15 { get { return __ts_internal_resources[22] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest39 { get { return __ts_internal_resources[23] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest38 { get { return __ts_internal_resources[24] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest56 { get { return __ts_internal_resources[25] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest46 { get { return __ts_internal_resources[26] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest60 { get { return __ts_internal_resources[27] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest24 { get { return __ts_internal_resources[28] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> Z01_L02 { get { return __ts_internal_resources[29] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest26 { get { return __ts_internal_resources[30] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest09 { get { return __ts_internal_resources[31] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest16 { get { return __ts_internal_resources[32] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest08 { get { return __ts_internal_resources[33] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest40 { get { return __ts_internal_resources[34] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest04 { get { return __ts_internal_resources[35] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest02 { get { return __ts_internal_resources[36] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest06 { get { return __ts_internal_resources[37] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest36 { get { return __ts_internal_resources[38] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest11 { get { return __ts_internal_resources[39] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest54 { get { return __ts_internal_resources[40] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest44 { get { return __ts_internal_resources[41] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest49 { get { return __ts_internal_resources[42] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest12 { get { return __ts_internal_resources[43] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest35 { get { return __ts_internal_resources[44] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest53 { get { return __ts_internal_resources[45] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest52 { get { return __ts_internal_resources[46] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest34 { get { return __ts_internal_resources[47] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest48 { get { return __ts_internal_resources[48] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest32 { get { return __ts_internal_resources[49] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest59 { get { return __ts_internal_resources[50] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest27 { get { return __ts_internal_resources[51] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest50 { get { return __ts_internal_resources[52] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest29 { get { return __ts_internal_resources[53] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest20 { get { return __ts_internal_resources[54] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> A_05 { get { return __ts_internal_resources[55] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> PetesCodeTest { get { return __ts_internal_resources[56] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest07 { get { return __ts_internal_resources[57] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest41 { get { return __ts_internal_resources[58] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> A_01 { get { return __ts_internal_resources[59] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest45 { get { return __ts_internal_resources[60] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest14 { get { return __ts_internal_resources[61] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest10 { get { return __ts_internal_resources[62] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest13 { get { return __ts_internal_resources[63] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest17 { get { return __ts_internal_resources[64] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest19 { get { return __ts_internal_resources[65] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest42 { get { return __ts_internal_resources[66] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest43 { get { return __ts_internal_resources[67] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest25 { get { return __ts_internal_resources[68] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest28 { get { return __ts_internal_resources[69] as Resource<global::SceneData>; } }
            public static Resource<global::SceneData> BensArtTest51 { get { return __ts_internal_resources[70] as Resource<global::SceneData>; } }

            /// <summary>
            /// Returns a list of the contents of this class.
            /// </summary>
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Returns a list of all resources stored in this class or its subclasses.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                // Same one-time cache as the other groups: the first call builds it, and later
                // calls return that same list.
                if (__ts_internal_recursiveLookupCache != null)
                {
                    return __ts_internal_recursiveLookupCache;
                }

                List<IResource> values = new List<IResource>();
                values.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = values;

                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }

            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }
    }
    
    /// <summary>
    /// Material assets are loaded from the Materials folder path. The name Decal is also used by a
    /// prefab in the Prefabs group.
    /// </summary>
    public sealed class Materials
    {
        private Materials() { }
        /// <summary>
        /// The property indices 0 to 5 below match this order.
        /// </summary>
        static IList<IResource> __ts_internal_resources =  (new List<IResource>
        {
            new Resource<UnityEngine.Material>("RedInteractiveActive", "Materials/RedInteractiveActive"),
            new Resource<UnityEngine.Material>("Decal", "Materials/Decal"),
            new Resource<UnityEngine.Material>("BlueInteractive", "Materials/BlueInteractive"),
            new Resource<UnityEngine.Material>("RedInteractive", "Materials/RedInteractive"),
            new Resource<UnityEngine.Material>("BlueInteractiveActive", "Materials/BlueInteractiveActive"),
            new Resource<UnityEngine.Material>("AntiGravityMaterial", "Materials/AntiGravityMaterial"),
        }).AsReadOnly();
        /// <summary>
        /// Path: <c>Materials/RedInteractiveActive</c>
        /// </summary>
        public static Resource<UnityEngine.Material> RedInteractiveActive { get { return __ts_internal_resources[0] as Resource<UnityEngine.Material>; } }
        public static Resource<UnityEngine.Material> Decal { get { return __ts_internal_resources[1] as Resource<UnityEngine.Material>; } }
        public static Resource<UnityEngine.Material> BlueInteractive { get { return __ts_internal_resources[2] as Resource<UnityEngine.Material>; } }
        public static Resource<UnityEngine.Material> RedInteractive { get { return __ts_internal_resources[3] as Resource<UnityEngine.Material>; } }
        public static Resource<UnityEngine.Material> BlueInteractiveActive { get { return __ts_internal_resources[4] as Resource<UnityEngine.Material>; } }
        public static Resource<UnityEngine.Material> AntiGravityMaterial { get { return __ts_internal_resources[5] as Resource<UnityEngine.Material>; } }

        /// <summary>
        /// Returns a list of the contents of this class.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }

        static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Returns a list of all resources stored in this class or its subclasses.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            if(__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }

            List<IResource> values = new List<IResource>();
            values.AddRange(GetContents());

            __ts_internal_recursiveLookupCache = values;

            return __ts_internal_recursiveLookupCache;
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
    }
    /// <summary>
    /// This group's own list is empty; every asset sits in one of its four nested groups.
    /// </summary>
    public sealed class References
    {
        private References() { }
        /// <summary>
        /// Because the list is empty, GetContents is always empty and UnloadAll unloads nothing
        /// here.
        /// </summary>
        static IList<IResource> __ts_internal_resources = (new List<IResource>{}).AsReadOnly();

        /// <summary>
        /// Returns a list of the contents of this class.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }

        static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Returns a list of all resources stored in this class or its subclasses.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            if(__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }

            List<IResource> values = new List<IResource>();
            values.AddRange(GetContents());
            // Sprites, textures, prefabs and sounds are added in that order. Entries named L_EN,
            // L_FR and L_ES appear twice in the result, once as Sprite and once as Texture2D.
            values.AddRange(SRResources.References.Sprites.GetContentsRecursive());
            values.AddRange(SRResources.References.Textures.GetContentsRecursive());
            values.AddRange(SRResources.References.Prefabs.GetContentsRecursive());
            values.AddRange(SRResources.References.Sounds.GetContentsRecursive());

            __ts_internal_recursiveLookupCache = values;

            return __ts_internal_recursiveLookupCache;
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
        
        public sealed class Sprites
        {
            private Sprites() { }
            /// <summary>
            /// These entries share names with those in Textures but have a different asset type and
            /// path, so each group's accessors return distinct assets.
            /// </summary>
            static IList<IResource> __ts_internal_resources =  (new List<IResource>
            {
                new Resource<UnityEngine.Sprite>("L_EN", "References/Sprites/L_EN"),
                new Resource<UnityEngine.Sprite>("L_FR", "References/Sprites/L_FR"),
                new Resource<UnityEngine.Sprite>("L_ES", "References/Sprites/L_ES"),
            }).AsReadOnly();
            public static Resource<UnityEngine.Sprite> L_EN { get { return __ts_internal_resources[0] as Resource<UnityEngine.Sprite>; } }
            public static Resource<UnityEngine.Sprite> L_FR { get { return __ts_internal_resources[1] as Resource<UnityEngine.Sprite>; } }
            public static Resource<UnityEngine.Sprite> L_ES { get { return __ts_internal_resources[2] as Resource<UnityEngine.Sprite>; } }

            /// <summary>
            /// Returns a list of the contents of this class.
            /// </summary>
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Returns a list of all resources stored in this class or its subclasses.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if(__ts_internal_recursiveLookupCache != null)
                {
                    return __ts_internal_recursiveLookupCache;
                }

                List<IResource> values = new List<IResource>();
                values.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = values;

                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }
            
            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }
            
        public sealed class Textures
        {
            private Textures() { }
            /// <summary>
            /// This order differs from Sprites: L_EN is at index 3 here but index 0 in Sprites.
            /// </summary>
            static IList<IResource> __ts_internal_resources =  (new List<IResource>
            {
                new Resource<UnityEngine.Texture2D>("L_ES", "References/Textures/L_ES"),
                new Resource<UnityEngine.Texture2D>("L_AR", "References/Textures/L_AR"),
                new Resource<UnityEngine.Texture2D>("L_FR", "References/Textures/L_FR"),
                new Resource<UnityEngine.Texture2D>("L_EN", "References/Textures/L_EN"),
            }).AsReadOnly();
            /// <summary>
            /// L_AR exists only as a texture; Sprites has no matching entry.
            /// </summary>
            public static Resource<UnityEngine.Texture2D> L_ES { get { return __ts_internal_resources[0] as Resource<UnityEngine.Texture2D>; } }
            public static Resource<UnityEngine.Texture2D> L_AR { get { return __ts_internal_resources[1] as Resource<UnityEngine.Texture2D>; } }
            public static Resource<UnityEngine.Texture2D> L_FR { get { return __ts_internal_resources[2] as Resource<UnityEngine.Texture2D>; } }
            public static Resource<UnityEngine.Texture2D> L_EN { get { return __ts_internal_resources[3] as Resource<UnityEngine.Texture2D>; } }

            /// <summary>
            /// Returns a list of the contents of this class.
            /// </summary>
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Returns a list of all resources stored in this class or its subclasses.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if(__ts_internal_recursiveLookupCache != null)
                {
                    return __ts_internal_recursiveLookupCache;
                }

                List<IResource> values = new List<IResource>();
                values.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = values;

                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }
            
            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }
            
        public sealed class Prefabs
        {
            private Prefabs() { }
            static IList<IResource> __ts_internal_resources =  (new List<IResource>
            {
                new PrefabResource("Mesh_FR", "References/Prefabs/Mesh_FR"),
            }).AsReadOnly();
            /// <summary>
            /// Path: <c>References/Prefabs/Mesh_FR</c>
            /// </summary>
            public static PrefabResource Mesh_FR { get { return __ts_internal_resources[0] as PrefabResource; } }

            /// <summary>
            /// Returns a list of the contents of this class.
            /// </summary>
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Returns a list of all resources stored in this class or its subclasses.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if(__ts_internal_recursiveLookupCache != null)
                {
                    return __ts_internal_recursiveLookupCache;
                }

                List<IResource> values = new List<IResource>();
                values.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = values;

                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }
            
            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }
            
        public sealed class Sounds
        {
            private Sounds() { }
            static IList<IResource> __ts_internal_resources =  (new List<IResource>
            {
                new Resource<UnityEngine.AudioClip>("espannol", "References/Sounds/espannol"),
            }).AsReadOnly();
            public static Resource<UnityEngine.AudioClip> espannol { get { return __ts_internal_resources[0] as Resource<UnityEngine.AudioClip>; } }

            /// <summary>
            /// Returns a list of the contents of this class.
            /// </summary>
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Returns a list of all resources stored in this class or its subclasses.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if(__ts_internal_recursiveLookupCache != null)
                {
                    return __ts_internal_recursiveLookupCache;
                }

                List<IResource> values = new List<IResource>();
                values.AddRange(GetContents());

                __ts_internal_recursiveLookupCache = values;

                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }
            
            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }
        }
    }
    
    /// <summary>
    /// This shares its name with the SRDebugger namespace. Entries inside it use
    /// global::SRDebugger.Settings to reach the library's settings type.
    /// </summary>
    public sealed class SRDebugger
    {
        private SRDebugger() { }
        /// <summary>
        /// The global:: prefix is needed because inside this class SRDebugger refers to the class
        /// itself.
        /// </summary>
        static IList<IResource> __ts_internal_resources =  (new List<IResource>
        {
            new Resource<global::SRDebugger.Settings>("Settings", "SRDebugger/Settings"),
        }).AsReadOnly();
        public static Resource<global::SRDebugger.Settings> Settings { get { return __ts_internal_resources[0] as Resource<global::SRDebugger.Settings>; } }

        /// <summary>
        /// Returns a list of the contents of this class.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }

        static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Returns a list of all resources stored in this class or its subclasses.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            if(__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }

            List<IResource> values = new List<IResource>();
            values.AddRange(GetContents());
            // The Settings asset comes first, followed by every UI prefab, including Options and
            // Tabs.
            values.AddRange(SRResources.SRDebugger.UI.GetContentsRecursive());

            __ts_internal_recursiveLookupCache = values;

            return __ts_internal_recursiveLookupCache;
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
        
        /// <summary>
        /// This group's own list is empty; it only links to Prefabs.
        /// </summary>
        public sealed class UI
        {
			private UI() { }
			static IList<IResource> __ts_internal_resources = (new List<IResource>{}).AsReadOnly();

			/// <summary>
		    /// Returns a list of the contents of this class.
		    /// </summary>
			public static IList<IResource> GetContents()
		   	{
				return __ts_internal_resources;
			}

			static IList<IResource> __ts_internal_recursiveLookupCache;
		    /// <summary>
		    /// Returns a list of all resources stored in this class or its subclasses.
		    /// </summary>
			public static IList<IResource> GetContentsRecursive()
		    {
				if(__ts_internal_recursiveLookupCache != null)
				{
					return __ts_internal_recursiveLookupCache;
				}

				List<IResource> values = new List<IResource>();
				values.AddRange(GetContents());
				values.AddRange(SRResources.SRDebugger.UI.Prefabs.GetContentsRecursive());

				__ts_internal_recursiveLookupCache = values;

				return __ts_internal_recursiveLookupCache;
			}

			/// <summary>
		    /// Returns a list of all resources of type T in this resources class, cast to that type.
		    /// </summary>
			public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
		    {
		        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
		    }

			/// <summary>
		    /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
		    /// </summary>
			public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
		    {
		        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
		    }

			/// <summary>
		    /// Unloads all of the non in-scene resources in this class.
		    /// </summary>
			public static void UnloadAll()
			{
				TypeSafeUtil.UnloadAll(GetContents());
			}
			
			private void UnloadAllRecursive()
			{
				TypeSafeUtil.UnloadAll(GetContentsRecursive());
			}
			
			public sealed class Prefabs
			{
				private Prefabs() { }
				/// <summary>
				/// The seven prefab indices below match this order.
				/// </summary>
				static IList<IResource> __ts_internal_resources =  (new List<IResource>
				{
					new PrefabResource("BugReportPopover", "SRDebugger/UI/Prefabs/BugReportPopover"),
					new PrefabResource("DebugPanel", "SRDebugger/UI/Prefabs/DebugPanel"),
					new PrefabResource("PinEntry", "SRDebugger/UI/Prefabs/PinEntry"),
					new PrefabResource("DockConsole", "SRDebugger/UI/Prefabs/DockConsole"),
					new PrefabResource("PinnedUI", "SRDebugger/UI/Prefabs/PinnedUI"),
					new PrefabResource("BugReportSheet", "SRDebugger/UI/Prefabs/BugReportSheet"),
					new PrefabResource("Trigger", "SRDebugger/UI/Prefabs/Trigger"),
				}).AsReadOnly();
				/// <summary>
				/// Path: <c>SRDebugger/UI/Prefabs/BugReportPopover</c>
				/// </summary>
				public static PrefabResource BugReportPopover { get { return __ts_internal_resources[0] as PrefabResource; } }
				/// <summary>
				/// Path: <c>SRDebugger/UI/Prefabs/DebugPanel</c>
				/// </summary>
				public static PrefabResource DebugPanel { get { return __ts_internal_resources[1] as PrefabResource; } }
				/// <summary>
				/// Path: <c>SRDebugger/UI/Prefabs/PinEntry</c>
				/// </summary>
				public static PrefabResource PinEntry { get { return __ts_internal_resources[2] as PrefabResource; } }
				/// <summary>
				/// Path: <c>SRDebugger/UI/Prefabs/DockConsole</c>
				/// </summary>
				public static PrefabResource DockConsole { get { return __ts_internal_resources[3] as PrefabResource; } }
				/// <summary>
				/// Path: <c>SRDebugger/UI/Prefabs/PinnedUI</c>
				/// </summary>
				public static PrefabResource PinnedUI { get { return __ts_internal_resources[4] as PrefabResource; } }
				/// <summary>
				/// Path: <c>SRDebugger/UI/Prefabs/BugReportSheet</c>
				/// </summary>
				public static PrefabResource BugReportSheet { get { return __ts_internal_resources[5] as PrefabResource; } }
				/// <summary>
				/// Path: <c>SRDebugger/UI/Prefabs/Trigger</c>
				/// </summary>
				public static PrefabResource Trigger { get { return __ts_internal_resources[6] as PrefabResource; } }

				/// <summary>
			    /// Returns a list of the contents of this class.
			    /// </summary>
				public static IList<IResource> GetContents()
			   	{
					return __ts_internal_resources;
				}

				static IList<IResource> __ts_internal_recursiveLookupCache;
			    /// <summary>
			    /// Returns a list of all resources stored in this class or its subclasses.
			    /// </summary>
				public static IList<IResource> GetContentsRecursive()
			    {
					if(__ts_internal_recursiveLookupCache != null)
					{
						return __ts_internal_recursiveLookupCache;
					}

					List<IResource> values = new List<IResource>();
					values.AddRange(GetContents());
					// Option prefabs are added before tab prefabs.
					values.AddRange(SRResources.SRDebugger.UI.Prefabs.Options.GetContentsRecursive());
					values.AddRange(SRResources.SRDebugger.UI.Prefabs.Tabs.GetContentsRecursive());

					__ts_internal_recursiveLookupCache = values;

					return __ts_internal_recursiveLookupCache;
				}

				/// <summary>
			    /// Returns a list of all resources of type T in this resources class, cast to that type.
			    /// </summary>
				public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
			    {
			        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
			    }

				/// <summary>
			    /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
			    /// </summary>
				public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
			    {
			        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
			    }

				/// <summary>
			    /// Unloads all of the non in-scene resources in this class.
			    /// </summary>
				public static void UnloadAll()
				{
					TypeSafeUtil.UnloadAll(GetContents());
				}
				
				private void UnloadAllRecursive()
				{
					TypeSafeUtil.UnloadAll(GetContentsRecursive());
				}

				public sealed class Options
				{
					private Options() { }
					static IList<IResource> __ts_internal_resources =  (new List<IResource>
					{
						new PrefabResource("BoolOption", "SRDebugger/UI/Prefabs/Options/BoolOption"),
						new PrefabResource("ActionOption", "SRDebugger/UI/Prefabs/Options/ActionOption"),
						new PrefabResource("StringOption", "SRDebugger/UI/Prefabs/Options/StringOption"),
						new PrefabResource("EnumOption", "SRDebugger/UI/Prefabs/Options/EnumOption"),
						new PrefabResource("NumberOption", "SRDebugger/UI/Prefabs/Options/NumberOption"),
					}).AsReadOnly();
					/// <summary>
					/// Path: <c>SRDebugger/UI/Prefabs/Options/BoolOption</c>
					/// </summary>
					public static PrefabResource BoolOption { get { return __ts_internal_resources[0] as PrefabResource; } }
					/// <summary>
					/// Path: <c>SRDebugger/UI/Prefabs/Options/ActionOption</c>
					/// </summary>
					public static PrefabResource ActionOption { get { return __ts_internal_resources[1] as PrefabResource; } }
					/// <summary>
					/// Path: <c>SRDebugger/UI/Prefabs/Options/StringOption</c>
					/// </summary>
					public static PrefabResource StringOption { get { return __ts_internal_resources[2] as PrefabResource; } }
					/// <summary>
					/// Path: <c>SRDebugger/UI/Prefabs/Options/EnumOption</c>
					/// </summary>
					public static PrefabResource EnumOption { get { return __ts_internal_resources[3] as PrefabResource; } }
					/// <summary>
					/// Path: <c>SRDebugger/UI/Prefabs/Options/NumberOption</c>
					/// </summary>
					public static PrefabResource NumberOption { get { return __ts_internal_resources[4] as PrefabResource; } }

					/// <summary>
				    /// Returns a list of the contents of this class.
				    /// </summary>
					public static IList<IResource> GetContents()
				   	{
						return __ts_internal_resources;
					}

					static IList<IResource> __ts_internal_recursiveLookupCache;
				    /// <summary>
				    /// Returns a list of all resources stored in this class or its subclasses.
				    /// </summary>
					public static IList<IResource> GetContentsRecursive()
				    {
						if(__ts_internal_recursiveLookupCache != null)
						{
							return __ts_internal_recursiveLookupCache;
						}

						List<IResource> values = new List<IResource>();
						values.AddRange(GetContents());

						__ts_internal_recursiveLookupCache = values;

						return __ts_internal_recursiveLookupCache;
					}

					/// <summary>
				    /// Returns a list of all resources of type T in this resources class, cast to that type.
				    /// </summary>
					public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
				    {
				        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				    }

					/// <summary>
				    /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
				    /// </summary>
					public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
				    {
				        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				    }

					/// <summary>
				    /// Unloads all of the non in-scene resources in this class.
				    /// </summary>
					public static void UnloadAll()
					{
						TypeSafeUtil.UnloadAll(GetContents());
					}
					
					private void UnloadAllRecursive()
					{
						TypeSafeUtil.UnloadAll(GetContentsRecursive());
					}
				}
				
				/// <summary>
				/// Two property names here, System and Console, hide the System namespace and the
				/// Console type inside this class. Code added here must use global::System to reach
				/// them.
				/// </summary>
				public sealed class Tabs
				{
					private Tabs() { }
					/// <summary>
					/// The entry named Options here is a tab prefab. Inside this class, the name
					/// Options means that property, not the sibling Options group.
					/// </summary>
					static IList<IResource> __ts_internal_resources =  (new List<IResource>
					{
						new PrefabResource("Console", "SRDebugger/UI/Prefabs/Tabs/Console"),
						new PrefabResource("BugReporter", "SRDebugger/UI/Prefabs/Tabs/BugReporter"),
						new PrefabResource("System", "SRDebugger/UI/Prefabs/Tabs/System"),
						new PrefabResource("Profiler", "SRDebugger/UI/Prefabs/Tabs/Profiler"),
						new PrefabResource("Options", "SRDebugger/UI/Prefabs/Tabs/Options"),
					}).AsReadOnly();
					/// <summary>
					/// Path: <c>SRDebugger/UI/Prefabs/Tabs/Console</c>
					/// </summary>
					public static PrefabResource Console { get { return __ts_internal_resources[0] as PrefabResource; } }
					/// <summary>
					/// Path: <c>SRDebugger/UI/Prefabs/Tabs/BugReporter</c>
					/// </summary>
					public static PrefabResource BugReporter { get { return __ts_internal_resources[1] as PrefabResource; } }
					/// <summary>
					/// Path: <c>SRDebugger/UI/Prefabs/Tabs/System</c>
					/// </summary>
					public static PrefabResource System { get { return __ts_internal_resources[2] as PrefabResource; } }
					/// <summary>
					/// Path: <c>SRDebugger/UI/Prefabs/Tabs/Profiler</c>
					/// </summary>
					public static PrefabResource Profiler { get { return __ts_internal_resources[3] as PrefabResource; } }
					/// <summary>
					/// Path: <c>SRDebugger/UI/Prefabs/Tabs/Options</c>
					/// </summary>
					public static PrefabResource Options { get { return __ts_internal_resources[4] as PrefabResource; } }

					/// <summary>
				    /// Returns a list of the contents of this class.
				    /// </summary>
					public static IList<IResource> GetContents()
				   	{
						return __ts_internal_resources;
					}

					static IList<IResource> __ts_internal_recursiveLookupCache;
				    /// <summary>
				    /// Returns a list of all resources stored in this class or its subclasses.
				    /// </summary>
					public static IList<IResource> GetContentsRecursive()
				    {
						if(__ts_internal_recursiveLookupCache != null)
						{
							return __ts_internal_recursiveLookupCache;
						}

						List<IResource> values = new List<IResource>();
						values.AddRange(GetContents());

						__ts_internal_recursiveLookupCache = values;

						return __ts_internal_recursiveLookupCache;
					}

					/// <summary>
				    /// Returns a list of all resources of type T in this resources class, cast to that type.
				    /// </summary>
					public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
				    {
				        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
				    }

					/// <summary>
				    /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
				    /// </summary>
					public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
				    {
				        return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
				    }

					/// <summary>
				    /// Unloads all of the non in-scene resources in this class.
				    /// </summary>
					public static void UnloadAll()
					{
						TypeSafeUtil.UnloadAll(GetContents());
					}
					
					private void UnloadAllRecursive()
					{
						TypeSafeUtil.UnloadAll(GetContentsRecursive());
					}
				}
			}
		}
    }

    /// <summary>
    /// Prefabs sits at the top level and also has a same-named group under References and under
    /// SRDebugger.UI. Each is a separate class with its own list and cache.
    /// </summary>
    public sealed class Prefabs
    {
        private Prefabs() { }
        /// <summary>
        /// The property indices 0 to 5 below match this order. UI and Decal share names with assets
        /// in Music and Materials.
        /// </summary>
        static IList<IResource> __ts_internal_resources =  (new List<IResource>
        {
            new PrefabResource("InControl", "Prefabs/InControl"),
            new PrefabResource("BounceBallParticles", "Prefabs/BounceBallParticles"),
            new PrefabResource("AlvivikMovie", "Prefabs/AlvivikMovie"),
            new PrefabResource("Decal", "Prefabs/Decal"),
            new PrefabResource("Ball", "Prefabs/Ball"),
            new PrefabResource("UI", "Prefabs/UI"),
        }).AsReadOnly();
        /// <summary>
        /// Path: <c>Prefabs/InControl</c>
        /// </summary>
        public static PrefabResource InControl { get { return __ts_internal_resources[0] as PrefabResource; } }
        /// <summary>
        /// Path: <c>Prefabs/BounceBallParticles</c>
        /// </summary>
        public static PrefabResource BounceBallParticles { get { return __ts_internal_resources[1] as PrefabResource; } }
        /// <summary>
        /// Path: <c>Prefabs/AlvivikMovie</c>
        /// </summary>
        public static PrefabResource AlvivikMovie { get { return __ts_internal_resources[2] as PrefabResource; } }
        /// <summary>
        /// Path: <c>Prefabs/Decal</c>
        /// </summary>
        public static PrefabResource Decal { get { return __ts_internal_resources[3] as PrefabResource; } }
        /// <summary>
        /// Path: <c>Prefabs/Ball</c>
        /// </summary>
        public static PrefabResource Ball { get { return __ts_internal_resources[4] as PrefabResource; } }
        /// <summary>
        /// Path: <c>Prefabs/UI</c>
        /// </summary>
        public static PrefabResource UI { get { return __ts_internal_resources[5] as PrefabResource; } }

        /// <summary>
        /// Returns a list of the contents of this class.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }

        static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Returns a list of all resources stored in this class or its subclasses.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            if(__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }

            List<IResource> values = new List<IResource>();
            values.AddRange(GetContents());
            // Audio and its nested DynamicSoundGroups are included through this single call.
            values.AddRange(SRResources.Prefabs.Audio.GetContentsRecursive());

            __ts_internal_recursiveLookupCache = values;

            return __ts_internal_recursiveLookupCache;
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }

        public sealed class Audio
        {
            private Audio() { }
            /// <summary>
            /// The three audio prefab indices below match this order.
            /// </summary>
            static IList<IResource> __ts_internal_resources = (new List<IResource>
            {
                new PrefabResource("PlaylistController", "Prefabs/Audio/PlaylistController"),
                new PrefabResource("DynamicSoundGroupCreator", "Prefabs/Audio/DynamicSoundGroupCreator"),
                new PrefabResource("MasterAudio", "Prefabs/Audio/MasterAudio"),
            }).AsReadOnly();
            /// <summary>
            /// Path: <c>Prefabs/Audio/PlaylistController</c>
            /// </summary>
            public static PrefabResource PlaylistController { get { return __ts_internal_resources[0] as PrefabResource; } }
            /// <summary>
            /// Path: <c>Prefabs/Audio/DynamicSoundGroupCreator</c>
            /// </summary>
            public static PrefabResource DynamicSoundGroupCreator { get { return __ts_internal_resources[1] as PrefabResource; } }
            /// <summary>
            /// Path: <c>Prefabs/Audio/MasterAudio</c>
            /// </summary>
            public static PrefabResource MasterAudio { get { return __ts_internal_resources[2] as PrefabResource; } }

            /// <summary>
            /// Returns a list of the contents of this class.
            /// </summary>
            public static IList<IResource> GetContents()
            {
                return __ts_internal_resources;
            }

            static IList<IResource> __ts_internal_recursiveLookupCache;
            /// <summary>
            /// Returns a list of all resources stored in this class or its subclasses.
            /// </summary>
            public static IList<IResource> GetContentsRecursive()
            {
                if(__ts_internal_recursiveLookupCache != null)
                {
                    return __ts_internal_recursiveLookupCache;
                }

                List<IResource> values = new List<IResource>();
                values.AddRange(GetContents());
                // The twelve sound group prefabs follow the three audio prefabs in the combined
                // list.
                values.AddRange(SRResources.Prefabs.Audio.DynamicSoundGroups.GetContentsRecursive());

                __ts_internal_recursiveLookupCache = values;

                return __ts_internal_recursiveLookupCache;
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
            }

            /// <summary>
            /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
            /// </summary>
            public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
            {
                return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
            }

            public static void UnloadAll()
            {
                TypeSafeUtil.UnloadAll(GetContents());
            }
            
            private void UnloadAllRecursive()
            {
                TypeSafeUtil.UnloadAll(GetContentsRecursive());
            }

            public sealed class DynamicSoundGroups
            {
                private DynamicSoundGroups() { }
                /// <summary>
                /// This list has twelve entries at indices 0 to 11, and the properties below depend
                /// on that order.
                /// </summary>
                static IList<IResource> __ts_internal_resources =  (new List<IResource>
                {
                    new PrefabResource("SpeedUpPortal", "Prefabs/Audio/DynamicSoundGroups/SpeedUpPortal"),
                    new PrefabResource("FanSwoop", "Prefabs/Audio/DynamicSoundGroups/FanSwoop"),
                    new PrefabResource("ElementRotateBack", "Prefabs/Audio/DynamicSoundGroups/ElementRotateBack"),
                    new PrefabResource("Cannon", "Prefabs/Audio/DynamicSoundGroups/Cannon"),
                    new PrefabResource("BallOnFrictionPad", "Prefabs/Audio/DynamicSoundGroups/BallOnFrictionPad"),
                    new PrefabResource("GravityPortal", "Prefabs/Audio/DynamicSoundGroups/GravityPortal"),
                    new PrefabResource("Flipper", "Prefabs/Audio/DynamicSoundGroups/Flipper"),
                    new PrefabResource("ElementRotate", "Prefabs/Audio/DynamicSoundGroups/ElementRotate"),
                    new PrefabResource("Portal", "Prefabs/Audio/DynamicSoundGroups/Portal"),
                    new PrefabResource("Magnet", "Prefabs/Audio/DynamicSoundGroups/Magnet"),
                    new PrefabResource("ElementSlide", "Prefabs/Audio/DynamicSoundGroups/ElementSlide"),
                    new PrefabResource("ElementSlideBack", "Prefabs/Audio/DynamicSoundGroups/ElementSlideBack"),
                }).AsReadOnly();
                /// <summary>
                /// Path: <c>Prefabs/Audio/DynamicSoundGroups/SpeedUpPortal</c>
                /// </summary>
                public static PrefabResource SpeedUpPortal { get { return __ts_internal_resources[0] as PrefabResource; } }
                /// <summary>
                /// Path: <c>Prefabs/Audio/DynamicSoundGroups/FanSwoop</c>
                /// </summary>
                public static PrefabResource FanSwoop { get { return __ts_internal_resources[1] as PrefabResource; } }
                /// <summary>
                /// Path: <c>Prefabs/Audio/DynamicSoundGroups/ElementRotateBack</c>
                /// </summary>
                public static PrefabResource ElementRotateBack { get { return __ts_internal_resources[2] as PrefabResource; } }
                /// <summary>
                /// Path: <c>Prefabs/Audio/DynamicSoundGroups/Cannon</c>
                /// </summary>
                public static PrefabResource Cannon { get { return __ts_internal_resources[3] as PrefabResource; } }
                /// <summary>
                /// Path: <c>Prefabs/Audio/DynamicSoundGroups/BallOnFrictionPad</c>
                /// </summary>
                public static PrefabResource BallOnFrictionPad { get { return __ts_internal_resources[4] as PrefabResource; } }
                /// <summary>
                /// Path: <c>Prefabs/Audio/DynamicSoundGroups/GravityPortal</c>
                /// </summary>
                public static PrefabResource GravityPortal { get { return __ts_internal_resources[5] as PrefabResource; } }
                /// <summary>
                /// Path: <c>Prefabs/Audio/DynamicSoundGroups/Flipper</c>
                /// </summary>
                public static PrefabResource Flipper { get { return __ts_internal_resources[6] as PrefabResource; } }
                /// <summary>
                /// Path: <c>Prefabs/Audio/DynamicSoundGroups/ElementRotate</c>
                /// </summary>
                public static PrefabResource ElementRotate { get { return __ts_internal_resources[7] as PrefabResource; } }
                /// <summary>
                /// Path: <c>Prefabs/Audio/DynamicSoundGroups/Portal</c>
                /// </summary>
                public static PrefabResource Portal { get { return __ts_internal_resources[8] as PrefabResource; } }
                /// <summary>
                /// Path: <c>Prefabs/Audio/DynamicSoundGroups/Magnet</c>
                /// </summary>
                public static PrefabResource Magnet { get { return __ts_internal_resources[9] as PrefabResource; } }
                /// <summary>
                /// Path: <c>Prefabs/Audio/DynamicSoundGroups/ElementSlide</c>
                /// </summary>
                public static PrefabResource ElementSlide { get { return __ts_internal_resources[10] as PrefabResource; } }
                /// <summary>
                /// Path: <c>Prefabs/Audio/DynamicSoundGroups/ElementSlideBack</c>
                /// </summary>
                public static PrefabResource ElementSlideBack { get { return __ts_internal_resources[11] as PrefabResource; } }

                /// <summary>
                /// Returns a list of the contents of this class.
                /// </summary>
                public static IList<IResource> GetContents()
                {
                    return __ts_internal_resources;
                }

                static IList<IResource> __ts_internal_recursiveLookupCache;
                /// <summary>
                /// Returns a list of all resources stored in this class or its subclasses.
                /// </summary>
                public static IList<IResource> GetContentsRecursive()
                {
                    if(__ts_internal_recursiveLookupCache != null)
                    {
                        return __ts_internal_recursiveLookupCache;
                    }

                    List<IResource> values = new List<IResource>();
                    values.AddRange(GetContents());

                    __ts_internal_recursiveLookupCache = values;

                    return __ts_internal_recursiveLookupCache;
                }

                /// <summary>
                /// Returns a list of all resources of type T in this resources class, cast to that type.
                /// </summary>
                public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
                }

                /// <summary>
                /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
                /// </summary>
                public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
                {
                    return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
                }

                public static void UnloadAll()
                {
                    TypeSafeUtil.UnloadAll(GetContents());
                }
                
                private void UnloadAllRecursive()
                {
                    TypeSafeUtil.UnloadAll(GetContentsRecursive());
                }
            }
        }
    }
    
    public sealed class Icons
    {
        private Icons() { }
        /// <summary>
        /// The sprite indices 0 to 2 below match this order.
        /// </summary>
        static IList<IResource> __ts_internal_resources =  (new List<IResource>
        {
            new Resource<UnityEngine.Sprite>("money", "Icons/money"),
            new Resource<UnityEngine.Sprite>("gold", "Icons/gold"),
            new Resource<UnityEngine.Sprite>("booster", "Icons/booster"),
        }).AsReadOnly();
        public static Resource<UnityEngine.Sprite> money { get { return __ts_internal_resources[0] as Resource<UnityEngine.Sprite>; } }
        public static Resource<UnityEngine.Sprite> gold { get { return __ts_internal_resources[1] as Resource<UnityEngine.Sprite>; } }
        public static Resource<UnityEngine.Sprite> booster { get { return __ts_internal_resources[2] as Resource<UnityEngine.Sprite>; } }

        /// <summary>
        /// Returns a list of the contents of this class.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }

        static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Returns a list of all resources stored in this class or its subclasses.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            if(__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }

            List<IResource> values = new List<IResource>();
            values.AddRange(GetContents());

            __ts_internal_recursiveLookupCache = values;

            return __ts_internal_recursiveLookupCache;
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
    }
    
    public sealed class Music
    {
        private Music() { }
        /// <summary>
        /// The five clip indices below match this order. Music.UI is an AudioClip, while Prefabs.UI
        /// is a prefab with the same name.
        /// </summary>
        static IList<IResource> __ts_internal_resources =  (new List<IResource>
        {
            new Resource<UnityEngine.AudioClip>("UI", "Music/UI"),
            new Resource<UnityEngine.AudioClip>("FirstTwo", "Music/FirstTwo"),
            new Resource<UnityEngine.AudioClip>("GoldRun", "Music/GoldRun"),
            new Resource<UnityEngine.AudioClip>("Boss", "Music/Boss"),
            new Resource<UnityEngine.AudioClip>("SecondTwo", "Music/SecondTwo"),
        }).AsReadOnly();
        public static Resource<UnityEngine.AudioClip> UI { get { return __ts_internal_resources[0] as Resource<UnityEngine.AudioClip>; } }
        public static Resource<UnityEngine.AudioClip> FirstTwo { get { return __ts_internal_resources[1] as Resource<UnityEngine.AudioClip>; } }
        public static Resource<UnityEngine.AudioClip> GoldRun { get { return __ts_internal_resources[2] as Resource<UnityEngine.AudioClip>; } }
        public static Resource<UnityEngine.AudioClip> Boss { get { return __ts_internal_resources[3] as Resource<UnityEngine.AudioClip>; } }
        public static Resource<UnityEngine.AudioClip> SecondTwo { get { return __ts_internal_resources[4] as Resource<UnityEngine.AudioClip>; } }

        /// <summary>
        /// Returns a list of the contents of this class.
        /// </summary>
        public static IList<IResource> GetContents()
        {
            return __ts_internal_resources;
        }

        static IList<IResource> __ts_internal_recursiveLookupCache;
        /// <summary>
        /// Returns a list of all resources stored in this class or its subclasses.
        /// </summary>
        public static IList<IResource> GetContentsRecursive()
        {
            if(__ts_internal_recursiveLookupCache != null)
            {
                return __ts_internal_recursiveLookupCache;
            }

            List<IResource> values = new List<IResource>();
            values.AddRange(GetContents());

            __ts_internal_recursiveLookupCache = values;

            return __ts_internal_recursiveLookupCache;
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContents<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContents());
        }

        /// <summary>
        /// Returns a list of all resources of type T in this resources class and its subclasses, cast to that type.
        /// </summary>
        public static List<Resource<TResource>> GetContentsRecursive<TResource>() where TResource : UnityEngine.Object
        {
            return TypeSafeUtil.GetResourcesOfType<TResource>(GetContentsRecursive());
        }

        /// <summary>
        /// Only these five clips are unloaded; the group has no subgroups, so this covers the same
        /// entries as the recursive list.
        /// </summary>
        public static void UnloadAll()
        {
            TypeSafeUtil.UnloadAll(GetContents());
        }
        
        private void UnloadAllRecursive()
        {
            TypeSafeUtil.UnloadAll(GetContentsRecursive());
        }
    }

}
