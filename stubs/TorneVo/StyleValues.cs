// Stand-in for TorneVo UI Styles' value classes; the game's style files hold them but read no fields.
using System;

namespace TorneVo.UIStyles
{
    [Serializable]
    public class TransitionStyle
    {
    }

    [Serializable]
    public class ImageValues
    {
    }

    [Serializable]
    public class TextValues
    {
    }
}
