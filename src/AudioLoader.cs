/*
 * Receives a loaded asset, keeps it if it is an AudioClip, renames it to kName and caches it under
 * that name.
 */
using UnityEngine;

public class AudioLoader : LoaderCallback
{
    public string kName;
    public AudioClip kClip;

    public override void OnLoaded(Object kObj, bool bError)
    {
        // Set before the null check, so the error flag is recorded even when no object arrives.
        bResult = bError;
        if (kObj == null)
            return;

        // Any non-clip object gives null here and is not cached.
        kClip = kObj as AudioClip;
        if (kClip != null)
        {
            kClip.name = kName;
            GameCenter.soundMng.AddCache(kName, kClip);
        }
    }
}
