/*
 * Reads and writes a text file named by link under Application.persistentDataPath. A missing file
 * reads as an empty string.
 */
using System.IO;
using UnityEngine;

public class ReadWriteFileText {

	public static string GetStringFromPrefab(string link){
		string path = Path.Combine(Application.persistentDataPath, link);
		if(File.Exists(path)){
			return File.ReadAllText(path);
		}
		return string.Empty;
	}

	public static void SaveStringToPrefab(string link, string text){
		// Creates the data folder first, in case it does not exist yet.
		Directory.CreateDirectory(Application.persistentDataPath);
		File.WriteAllText(Path.Combine(Application.persistentDataPath, link), text);
	}
}
