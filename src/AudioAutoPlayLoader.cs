using UnityEngine;

/// <summary>
/// A MonoBehaviour with no members; attaching it adds no behaviour of its own.
/// </summary>
public class AudioAutoPlayLoader : MonoBehaviour
{
}
