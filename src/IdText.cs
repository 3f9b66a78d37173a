/*
 * Holds one id and text string pair, starting empty, read and changed only through its get and set
 * methods.
 */
using UnityEngine;
using UnityEngine.Advertisements;

public class IdText
{
	private string sId;

	private string sText;

	public IdText()
	{
		sId = string.Empty;
		sText = string.Empty;
	}
	/// <summary>
	/// Copies both strings from Value.
	/// </summary>
	public IdText(IdText Value)
	{
		sId = Value.GetId();
		sText = Value.GetText();
	}
	public string GetId()
	{
		return sId;
	}
	public string GetText()
	{
		return sText;
	}

	public void SetId(string PsId)
	{
		sId = PsId;
	}
	public void SetText(string PsText)
	{
		sText = PsText;
	}
}
