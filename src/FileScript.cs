using UnityEngine;
using System;
using System.IO;

public class FileScript  
{
	/// <summary>
	/// This relative path resolves against the process working directory.
	/// </summary>
	private const string cFilename = "savedata";
	
	
	
	
	public string ReadFile()
	{   
	    // Create an instance of StreamReader to read from a file.
		StreamReader sr = new StreamReader(cFilename);
		string line = string.Empty;
	    // Read the lines from the file until the end 
	    // of the file is reached.
	    try
		{
			do
			{
	            // Lines are joined with no separator, so line breaks in the saved text are lost.
	            line += sr.ReadLine();
			}while(sr.Peek()!=-1);
		}
		catch
		{
			
		}
		finally
		{
			sr.Close();
		}
		
		return line;
	}

    
	public bool WriteFile(String PsText)
	{
		bool success = true;
		
		StreamWriter sw = new StreamWriter(cFilename);
	
		sw.WriteLine(PsText);	    
	    sw.Close();

		return success;
	}
}
