    /*
     * Holds one int bit mask per named layer, each equal to 1 shifted left by that layer's number
     * in SRLayers, plus the All and None masks. For example, Water is layer 4, and 1 << 4 = 0x10.
     */
    using TypeSafe;

    public sealed class SRLayerMask
    {
        const string _tsInternal = "1.2.2-Unity5";

        /// <summary>
        /// All sets bits 0 through 30, covering every layer number up to 30 whether named or not,
        /// and leaves bit 31 clear.
        /// </summary>
        public const int All = unchecked((int)0x7FFFFFFF);
        public const int None = unchecked((int)0x00000000);
        public const int Default = unchecked((int)0x00000001);
        public const int TransparentFX = unchecked((int)0x00000002);
        public const int Ignore_Raycast = unchecked((int)0x00000004);
        public const int Water = unchecked((int)0x00000010);
        public const int UI = unchecked((int)0x00000020);
        public const int CanHaveTrailsOn = unchecked((int)0x00000100);
        public const int Ball = unchecked((int)0x00000200);
        public const int Interactive = unchecked((int)0x00000400);
        public const int NoInteractiveCol = unchecked((int)0x00000800);
        public const int JustBallCollide = unchecked((int)0x00001000);
        public const int Clickable = unchecked((int)0x00002000);
        public const int BallGoal = unchecked((int)0x00004000);
        public const int Tutorial = unchecked((int)0x00008000);

        private SRLayerMask() 
        {
        }
    }
