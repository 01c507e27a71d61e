/*
 * The constructor builds a GameObject holding a looping music source and a separate effect source.
 * It then applies the saved total volume, defaulting to 1, without saving it again. A clip must be
 * added with AddCache before PlaySound can play it by name. The win and fail helpers go through
 * PlaySound with fixed names.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 声音管理：背景音乐与音效两个音源，已加载的声音按名字缓存，总音量可存进 PlayerPrefs
/// </summary>
public class SoundMng
{
	public const string DungeonWinSound = "dungeon_win";
	public const string DungeonFailSound = "dungeon_fail";
	public const string VoiceValueKey = "AllVoiceValue";

	protected Dictionary<string, AudioClip> clipCache = new Dictionary<string, AudioClip>();
	protected AudioSource bgmSource;
	protected AudioSource soundSource;
	protected float voiceValue;
	protected string lastSound = string.Empty;

	public SoundMng()
	{
		GameObject obj = new GameObject("SoundMng");
		bgmSource = obj.AddComponent<AudioSource>();
		bgmSource.loop = true;
		soundSource = obj.AddComponent<AudioSource>();
		SetCurAllVoiceValue(PlayerPrefs.GetFloat(VoiceValueKey, 1f), false);
	}

	public float VoiceValue { get { return voiceValue; } }
	/// <summary>最近一次要求播放的音效名</summary>
	public string LastSound { get { return lastSound; } }
	public bool IsPlayingBGM { get { return bgmSource.isPlaying; } }

	public void AddCache(string _name, AudioClip _clip)
	{
		if (string.IsNullOrEmpty(_name) || _clip == null) return;
		// A later clip with the same name replaces the earlier one.
		clipCache[_name] = _clip;
	}

	public void StopPlayBGM()
	{
		bgmSource.Stop();
	}

	public void DungeonWin()
	{
		PlaySound(DungeonWinSound);
	}

	public void DungeonFail()
	{
		PlaySound(DungeonFailSound);
	}

	/// <summary>
	/// 设总音量（0~1），_save 为真时存下次启动沿用
	/// </summary>
	public void SetCurAllVoiceValue(float _value, bool _save)
	{
		// Out-of-range values are clamped, e.g. 1.5 becomes 1 and -0.2 becomes 0. Both sources
		// share this one volume.
		voiceValue = Mathf.Clamp01(_value);
		bgmSource.volume = voiceValue;
		soundSource.volume = voiceValue;
		if (_save) PlayerPrefs.SetFloat(VoiceValueKey, voiceValue);
	}

	/// <summary>
	/// 播放缓存中的音效，未缓存的只记下名字
	/// </summary>
	protected void PlaySound(string _name)
	{
		// The name is recorded even when no clip is cached for it.
		lastSound = _name;
		AudioClip clip;
		if (clipCache.TryGetValue(_name, out clip))
		{
			// With a single effect source, a new sound cuts off the one already playing.
			soundSource.clip = clip;
			soundSource.Play();
		}
	}
}
