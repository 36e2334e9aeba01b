// Stand-in for Stan's Assets' settings assets (Android Native, Amazon Native, social platforms, iOS deploy); they only hold data.
using UnityEngine;

public class AndroidNativeSettings : ScriptableObject
{
}

public class AmazonNativeSettings : ScriptableObject
{
}

public class SocialPlatfromSettings : ScriptableObject
{
}

namespace ISD
{
    public class ISDSettings : ScriptableObject
    {
    }
}
