/*
 * Keeps the current language as static state and maps it to a short code used for child object
 * names and to a per-language file number. It switches localized GameObjects by keeping the child
 * for the current code and destroying the others. init reads the Steam game language when Steam is
 * running, then falls back to English for every language except Japanese, simplified Chinese and
 * German.
 */
using System.Collections.Generic;
using DG.Tweening;
using InControl;
using UnityEngine;
using UnityEngine.UI;
using static libCon;

public class libLang
{
	public	enum	LANG{
		English = 0,
		Japanese,
		France,
		German,
		Italia,
		Spanish,
		Portugal,
		ChineseCN_Kan,
		ChineseTW_Han,
		Korean,
	}
	/// <summary>
	/// Must equal the enum's count of ten; getChgNumber uses it as the stride between chg_no
	/// blocks.
	/// </summary>
	public	const	int		LANG_MAX	=	10;

	static	LANG	now_lang	= LANG.English;
	static Dictionary<LANG, string>		dictLang;
	static Dictionary<LANG, int>		dictNumber;

	// キーを追加
	static	libLang()
	{
		// 初期化
		var d = new Dictionary<LANG, string>();

		d.Add(LANG.English, "en");
		d.Add(LANG.Japanese, "jp");
		d.Add(LANG.France, "fr");
		d.Add(LANG.German, "ge");
		d.Add(LANG.Italia, "it");
		d.Add(LANG.Spanish, "sp");
		d.Add(LANG.Portugal, "po");
		d.Add(LANG.ChineseCN_Kan, "cn");
		d.Add(LANG.ChineseTW_Han, "tw");
		d.Add(LANG.Korean, "ko");

		dictLang = d;

		var d2 = new Dictionary<LANG, int>();
		d2.Add(LANG.English, 1);
		d2.Add(LANG.Japanese, 5);
		d2.Add(LANG.France, 2);
		d2.Add(LANG.German, 3);
		d2.Add(LANG.Italia, 4);
		d2.Add(LANG.Spanish, 8);
		d2.Add(LANG.Portugal, 7);
		d2.Add(LANG.ChineseCN_Kan, 0);
		d2.Add(LANG.ChineseTW_Han, 9);
		d2.Add(LANG.Korean, 6);

		dictNumber = d2;

	}

	public	static	void	init()
	{
		if( SteamManager.Initialized ) {
			Debug.Log(" steam_lang__ "+Steamworks.SteamApps.GetCurrentGameLanguage() + " _ ui_" +Steamworks.SteamUtils.GetSteamUILanguage());
			switch( Steamworks.SteamApps.GetCurrentGameLanguage() )
			{
				case "japanese"	: setLang( LANG.Japanese ); break;
				case "Français"	: case "french"	: setLang( LANG.France ); break;
				case "Deutsch"	: case "german"	: setLang( LANG.German ); break;
				case "Italiano"	: case "italian": setLang( LANG.Italia ); break;
				case "Español-España"	: case "Español-Latinoamérica"	: case "spanish": setLang( LANG.Spanish ); break;
				case "Português": case "Português-Brasil": case "portuguese"	: setLang( LANG.Portugal ); break;
				case "schinese"		: setLang( LANG.ChineseCN_Kan ); break;
				case "tchinese"		: setLang( LANG.ChineseTW_Han ); break;
				case "한국어"		: case "koreana"	: setLang( LANG.Korean ); break;
				default				: setLang( LANG.English ); break;
			}
		}

		// Runs even without Steam; any other language Steam reported is replaced by English here.
		if(getLang() != LANG.Japanese && getLang() != LANG.ChineseCN_Kan && getLang() != LANG.German )setLang( LANG.English );
		libGame.log("lang init "+getLang().ToString());
	}

	/// <summary>
	/// Uses the older Jp/En pair under the parent of each child named Jp, choosing by
	/// gmDat.langJp() rather than now_lang; if the chosen child is not found, rz is null and
	/// SetActive throws.
	/// </summary>
	public	static	void	bef_search(GameObject	obj)
	{
		foreach (var c in obj.GetComponentsInChildren<Transform>(true))
		{
			if( c.gameObject.name.Equals( "Jp" ) )
			{
				bef_searchOne( c.parent.gameObject );
			}
		}
	}

	public	static	GameObject	bef_searchOne(GameObject	obj)
	{
		var tf = obj.transform;
		GameObject	rz;
		string nm = "Jp";

		if( gmDat.langJp() ){
			rz = libSprite.searchObj( "Jp", tf );
			nm = "En";
		}else{
			rz = libSprite.searchObj( "En", tf );
			nm = "Jp";
		}
		GameObject	del = libSprite.searchObj( nm, tf );
		if( del != null ){
			GameObject.Destroy( del );
		}
		rz.SetActive(true);

		return rz;
	}


	public	static	void	search(GameObject	obj)
	{
		searchOne( obj );
	}

	/// <summary>
	/// For each descendant named with the current code, the parent's matching child is activated
	/// and the children for all other codes are destroyed. Destroy is deferred to the end of the
	/// frame, so the list gathered first stays valid. Returns the last one activated, or null as
	/// soon as a lookup fails.
	/// </summary>
	public	static	GameObject	searchOne(GameObject	obj)
	{
		GameObject	rz_obj = null;
		foreach (var c in obj.GetComponentsInChildren<Transform>(true))
		{
			if( c.gameObject.name.Equals(dictLang[getLang()]))
			{
				var tf = c.parent;
				rz_obj = libSprite.searchObj( dictLang[getLang()], tf );
				if( rz_obj != null ){
					rz_obj.SetActive(true);
				}else{
					libGame.log("no loc data " + getLang().ToString() + " = " + obj.name);
					return	null;
				}

				foreach (LANG n in System.Enum.GetValues(typeof(LANG))) {
					if( getLang() != n ){
						var del = libSprite.searchObj( dictLang[n], tf );
						if( del != null ){
							GameObject.Destroy( del );
						}
					}
				}
			}
		}
		return	rz_obj;
	}

	public	static	string	name()
	{
		return	dictLang[getLang()];
	}

	public	static	bool	nowJp()
	{
		return	getLang() == LANG.Japanese;
	}

	public	static	int	getFileNumber()
	{
		return	dictNumber[getLang()];
	}
	/// <summary>
	/// dictNumber holds each of 0..9 once, so chg_no 3 in Japanese gives 35 and no two languages
	/// share a slot.
	/// </summary>
	public	static	int	getChgNumber( int chg_no )
	{
		return	chg_no * LANG_MAX + getFileNumber();
	}

	public	static	LANG	getLang()
	{
		return	now_lang;
	}
	public	static	void		setLang( LANG ln )
	{
		now_lang = ln;
	}
}
