using UnityEngine;
using System;

public class TextLanguageScript: MonoBehaviour 
{
	//class-level accessible static reference to the TextLanguageScript instance, 
	//allowing it to be conveniently called from any other script file 
	public static TextLanguageScript Instance;

	private  const string FILE_NAME_GERMAN = "sso_german"	    ;
	private  const string FILE_NAME_ENGLISH = "sso_english"	    ;
	private  const string FILE_NAME_ARABIC = "SSO_arabic"	   ;
	private  const string FILE_NAME_CHINESE = "SSO_chinese"    ;
	private  const string FILE_NAME_FRANCE = "SSO_france"      ;
	private  const string FILE_NAME_HINDI = "SSO_hindi"	    ;
	private  const string FILE_NAME_INDONESIA = "SSO_Indonesia";
	private  const string FILE_NAME_ITALIA = "SSO_italia"	   ;
	private  const string FILE_NAME_JAPANESE = "SSO_japanese"  ;
	private  const string FILE_NAME_MALYSIAN = "SSO_MALYSIAN"  ;
	private  const string FILE_NAME_PORTUGUESE = "SSO_Portuguese";
	private  const string FILE_NAME_RUSSIAN = "SSO_russian"    ;
	private  const string FILE_NAME_SPAIN = "SSO_spain"	   ;
	private  const string FILE_NAME_THAI = "SSO_thai"	       ;
	private  const string FILE_NAME_KOREA = "SSO_KOREA"        ;


	private const string Deliniators = "|";
	
	private IdText[]	AllTextsPerLang;
	
	private string		Filename;
	
	// Use this for initialization
	private void Awake () 
	{
		// check if another instance of the TextLanguageScript is already stored in the 'Instance' variable
		if(Instance != null)
		{
			// Only logs; the newer instance still replaces the older one below.
			Debug.LogError("Multiple instances of TextLanguageScript!");
		}
		//set this instance as the Instance var
		Instance = this;
		
		LoadTextPerLang();
	}
	
	/// <summary>
	/// this function returns the text for the id passed in, with the placeholders %1, %2 and %3 replaced by the values passed in
	/// </summary>
	/// <param name="sId">The id of the text to return</param>
	public string GetText(string sId)
	{
		return GetText(sId,String.Empty,String.Empty,String.Empty);
	}
	public string GetText(string sId, string sValue1)
	{
		return GetText(sId,sValue1,String.Empty,String.Empty);
	}
	public string GetText(string sId, string sValue1,string sValue2)
	{
		return GetText(sId,sValue1,sValue2,String.Empty);
	}
	/// <summary>
	/// Returns "&lt;UNKNOWN&gt;" when no id matches; unused placeholders become empty strings
	/// through the shorter overloads.
	/// </summary>
	public string GetText(string sId, string sValue1,string sValue2,string sValue3)
	{
		string Text = "<UNKNOWN>";		

		// This only logs; an empty table still falls through and returns "<UNKNOWN>". A null table
		// from a failed load throws here instead.
		if(AllTextsPerLang.Length == 0)
		{
			Debug.LogError("Please load texts first with 'LoadTextPerLang'");
		}

		for(int i = 0; i < AllTextsPerLang.Length;i++)
		{
			
			// The first line with a matching id wins; later duplicates are never reached.
			if(AllTextsPerLang[i] != null && sId == AllTextsPerLang[i].GetId())
			{
				Text = AllTextsPerLang[i].GetText();
				// Placeholders are replaced in order, so a value passed for %1 that itself holds
				// "%2" is replaced again by sValue2.
				if(Text.IndexOf("%1") != -1)
				{
					Text = Text.Replace("%1",sValue1);
				}
				if(Text.IndexOf("%2") != -1)
				{
					Text = Text.Replace("%2", sValue2);
				}
				if(Text.IndexOf("%3") != -1)
				{
					Text = Text.Replace("%3", sValue3);
				}
				break;
			}
		}
		return Text;
	}
	
	/// <summary>
	/// Any language without its own branch, including Traditional Chinese, falls back to English.
	/// </summary>
	private void SetFilename ()
	{

		if (Application.systemLanguage == SystemLanguage.German) 
		   {
		           Filename = FILE_NAME_GERMAN;
		   } 
		else if (Application.systemLanguage == SystemLanguage.English) 
		   {
		           Filename = FILE_NAME_ENGLISH;
		   }
		else if (Application.systemLanguage == SystemLanguage.Spanish) 
		   {
		           Filename = FILE_NAME_SPAIN;
		   }
		else if (Application.systemLanguage == SystemLanguage.French) 
		   {
		           Filename = FILE_NAME_FRANCE;
		   }
		else if (Application.systemLanguage == SystemLanguage.Italian) 
		   {
		           Filename = FILE_NAME_ITALIA;
		   }
		else if (Application.systemLanguage == SystemLanguage.Portuguese) 
		   {
		           Filename = FILE_NAME_PORTUGUESE;
		   }		
		else if (Application.systemLanguage == SystemLanguage.Thai) 
		   {
		           Filename = FILE_NAME_THAI;
		   }
		else if (Application.systemLanguage == SystemLanguage.Korean) 
		   {
		           Filename = FILE_NAME_KOREA;
		   }
		else if (Application.systemLanguage == SystemLanguage.ChineseSimplified) 
			{
		           Filename = FILE_NAME_CHINESE;
			}
		else if (Application.systemLanguage == SystemLanguage.Russian) 
			{
		           Filename = FILE_NAME_RUSSIAN;
			}
		else if (Application.systemLanguage == SystemLanguage.Arabic) 
			  {      
		           Filename = FILE_NAME_ARABIC;
			  }
		else if (Application.systemLanguage == SystemLanguage.Indonesian) 
			  {      
		           Filename = FILE_NAME_INDONESIA;
			  }
		   else
		   {
		           Filename = FILE_NAME_ENGLISH;
		   }
	}

	private void LoadTextPerLang()
	{
		SetFilename();
		
		Load();
	}
	
	
	/// <summary>
	/// This function is called to load all texts of the language resource file set in Filename
	/// </summary>
	/// <returns>True if the load was successful, false otherwise</returns>
	private bool Load()
	{
		try {
		
		// If the resource is missing, the cast yields null and the next line throws, so the catch
		// logs it and AllTextsPerLang stays null.
		TextAsset textAsset = (TextAsset)Resources.Load (Filename);
		
		// Splitting on both CR and LF turns a CRLF line end into an extra empty entry, which is
		// dropped below.
		string[] Lines = textAsset.text.Split(new char[] {'\r', '\n'});
		
		// One slot per raw line; blank or malformed lines leave their slot null, which GetText
		// skips.
		AllTextsPerLang = new IdText[Lines.Length];
		for(int i = 0; i < Lines.Length; i++)
		{		
			string sLine =Lines[i];
			sLine = sLine.Replace("\n", String.Empty);
			sLine =sLine.Replace("\r", String.Empty);
			
			//read lines only until the endof the file
			if( sLine != null )
			{
				IdText ValueIdText = new IdText();
				//split the line into  id and text
				string[] sLineValues = sLine.Split(Deliniators.ToCharArray());
						
				// A line needs at least one '|' to count; text after a second '|' is dropped, so
				// texts cannot contain '|'.
				if( sLineValues.Length > 1) //ignore empty lines
				{	
					ValueIdText.SetId(sLineValues[0]);
					ValueIdText.SetText(sLineValues[1]);
					
					AllTextsPerLang[i]  = ValueIdText;
				}
			}
			else
				break;
		}
		Debug.Log("Load langauge resource ok");
		return true;

		} catch(Exception ex) {
			Debug.LogError("Load langauge resource failed: " + ex.Message);
			return false;
		}
	}
}
