using UnityEngine;
using System.Collections.Generic;
using System.IO;


//シングルトン
/// <summary>
/// Plays the BGM and SE clips listed in ListAddressBGM and ListAddressSE, loaded through
/// Addressables, at the volumes kept in the save.
/// </summary>
public class libSound : libSingle<libSound>
{
	AudioSource	bgm_src;
	AudioSource	se_src;

	/// <summary>
	/// Clips by file name without extension, e.g. "bgm_menu".
	/// </summary>
	Dictionary<string, AudioClip>	clip_dict = new Dictionary<string, AudioClip>();

	float	bgm_vol = 1f;
	float	fade_time;
	float	fade_max;

	private void Awake()
	{
		if (this != Instance)
		{
			Destroy(this);
			return;
		}
		gameObject.name = "libSound";
		DontDestroyOnLoad(gameObject);

		bgm_src = gameObject.AddComponent<AudioSource>();
		bgm_src.loop = true;
		se_src = gameObject.AddComponent<AudioSource>();
		volumeSet();
	}

	//=========================================
	// 読込
	//=========================================
	public void loadStart()
	{
		foreach (string addr in ListAddressBGM.list_sa) { loadClip(addr); }
		foreach (string addr in ListAddressSE.list_sa) { loadClip(addr); }
	}
	void loadClip(string addr)
	{
		StartCoroutine(libAddressLoad.loadObject(addr, (Object obj) =>
		{
			clip_dict[Path.GetFileNameWithoutExtension(addr)] = obj as AudioClip;
		}));
	}
	public bool loadEnd()
	{
		return clip_dict.Count == ListAddressBGM.list_sa.Count + ListAddressSE.list_sa.Count;
	}

	//=========================================
	// 音量（0..VOLUME_MAX）
	//=========================================
	public void volumeSet()
	{
		bgm_vol = gmDat.otherdGet(gmDat.OTHERD_BGM) / (float)gmDat.VOLUME_MAX;
		bgm_src.volume = bgm_vol;
		se_src.volume = gmDat.otherdGet(gmDat.OTHERD_SE) / (float)gmDat.VOLUME_MAX;
	}

	//=========================================
	// BGM
	//=========================================
	/// <summary>
	/// Starts the track, fading in over fade seconds; a track already playing goes on.
	/// </summary>
	public void PlayBGM(string name, float fade)
	{
		AudioClip clip;
		if (!clip_dict.TryGetValue(name, out clip)) { return; }
		if (bgm_src.clip == clip && bgm_src.isPlaying) { return; }

		libGame.log("bgm " + name);
		bgm_src.clip = clip;
		bgm_src.Play();
		fadeStart(fade);
	}
	public void PauseBGM()
	{
		bgm_src.Pause();
	}
	public void FadeInBGM_UnPause(float sec)
	{
		bgm_src.UnPause();
		fadeStart(sec);
	}
	void fadeStart(float sec)
	{
		fade_max = sec;
		fade_time = 0f;
		bgm_src.volume = (sec > 0f) ? 0f : bgm_vol;
	}

	//=========================================
	// SE（ListAddressSEの番号）
	//=========================================
	public void PlaySE(int no)
	{
		AudioClip clip;
		if (!clip_dict.TryGetValue(Path.GetFileNameWithoutExtension(ListAddressSE.getn(no)), out clip)) { return; }
		se_src.PlayOneShot(clip, 1f);
	}

	void Update()
	{
		if (fade_time < fade_max)
		{
			fade_time += Time.deltaTime;
			bgm_src.volume = bgm_vol * System.Math.Min(1f, fade_time / fade_max);
		}
	}
}
