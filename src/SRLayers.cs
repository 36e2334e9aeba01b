    /*
     * Lists the named layers once, as name and layer-number pairs held in a read-only collection.
     * Each layer is exposed by a static property that indexes into that collection, and All
     * returns the whole list.
     */
    using TypeSafe;

    using System.Collections.Generic;
    using System.Collections.ObjectModel;


    public sealed class SRLayers
    {
        const string _tsInternal = "1.2.2-Unity5";

        /// <summary>
        /// Private constructor, so the type is used only through its static members.
        /// </summary>
        private SRLayers()
        {
        }

        /// <summary>
        /// The properties read this list by position, not by layer number. Because layers 3, 6 and
        /// 7 are absent, Water (layer 4) sits at index 3 and Tutorial (layer 15) at index 12.
        /// Inserting or reordering an entry shifts every later index, so the properties must be
        /// renumbered with it. The ReadOnlyCollection wrapper makes Add, Remove or index assignment
        /// through IList throw NotSupportedException, and All returns this same collection
        /// instance.
        /// </summary>
        private static IList<Layer> __all = new ReadOnlyCollection<Layer>(new Layer[]
            { 
                new Layer("Default",        0),
                new Layer("TransparentFX",  1),
                new Layer("Ignore Raycast", 2),
                new Layer("Water",          4),
                new Layer("UI",             5),
                new Layer("CanHaveTrailsOn",  8),
                new Layer("Ball",           9),
                new Layer("Interactive",    10),
                new Layer("NoInteractiveCol",  11),
                new Layer("JustBallCollide",  12),
                new Layer("Clickable",      13),
                new Layer("BallGoal",       14),
                new Layer("Tutorial",       15)
            });

        /// <summary>Layer 0</summary>
        public static Layer Default          { get { return __all[0]; } }

        /// <summary>Layer 1</summary>
        public static Layer TransparentFX    { get { return __all[1]; } }

        /// <summary>Layer 2</summary>
        public static Layer Ignore_Raycast   { get { return __all[2]; } }

        /// <summary>Layer 4</summary>
        public static Layer Water            { get { return __all[3]; } }

        /// <summary>Layer 5</summary>
        public static Layer UI               { get { return __all[4]; } }

        /// <summary>Layer 8: CanHaveTrailsOn</summary>
        public static Layer CanHaveTrailsOn { get { return __all[5]; } }

        /// <summary>Layer 9: Ball</summary>
        public static Layer Ball { get { return __all[6]; } }

        /// <summary>Layer 10: Interactive</summary>
        public static Layer Interactive { get { return __all[7]; } }

        /// <summary>Layer 11: NoInteractiveCol</summary>
        public static Layer NoInteractiveCol { get { return __all[8]; } }

        /// <summary>Layer 12: JustBallCollide</summary>
        public static Layer JustBallCollide { get { return __all[9]; } }

        /// <summary>Layer 13: Clickable</summary>
        public static Layer Clickable { get { return __all[10]; } }

        /// <summary>Layer 14: BallGoal</summary>
        public static Layer BallGoal { get { return __all[11]; } }

        /// <summary>Layer 15: Tutorial</summary>
        public static Layer Tutorial { get { return __all[12]; } }


        /// <summary>All Layers.</summary>
        public static IList<Layer> All            { get { return __all; } }
    }
