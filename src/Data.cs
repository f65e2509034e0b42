using UnityEngine;

/// <summary>
/// Static persistence helpers that store int arrays as '*'-separated strings through
/// ReadWriteFileText under the given keys. They also hold default data strings and a rate counter.
/// </summary>
public class Data {
	public static string _LinkShopDiamons = "ShopDiamons.txt";
	public static string _LinkChallenges = "Challenges.txt";
	public static string _LinkData = "1*0*3*5/1*0*0*10/1*0*0*15/1*0*0*20/1*0*0*30"; 
	public static string _linkMatrixChallenges = "1*0*0*5/0*0*0*5/1*0*0*10/0*0*0*10/1*0*0*20/0*0*0*15/1*0*0*30/0*0*0*20";
	public static string _linkRate = "Rate.txt";
	public static int _count = 0;
	
	/// <summary>
	/// The counter starts at 1 when empty and rises by 1 per call below 50. On reading 50 it is set
	/// to 100 and returns true, so the method returns true just once; for example "49" saves "50"
	/// and returns false, then the next call saves "100" and returns true.
	/// </summary>
	public static bool CheckRate(){
		string s = ReadWriteFileText.GetStringFromPrefab(_linkRate);
		if(s!=string.Empty){
			if(int.Parse(s.Trim()) == 50){
				ReadWriteFileText.SaveStringToPrefab(_linkRate, 100+string.Empty);
				return true;
			}else{
				if(int.Parse(s.Trim()) < 50){
					ReadWriteFileText.SaveStringToPrefab(_linkRate, (int.Parse(s.Trim())+1)+string.Empty);
				}
				return false;
			}
		}else{
			ReadWriteFileText.SaveStringToPrefab(_linkRate, 1+string.Empty);
		}
		return false;
	}
	
	public static void saveToFile(string link, int leng){
		string s = string.Empty;
		// For example, leng 3 gives "0*0*0", and leng 0 gives an empty string.
		for(int i=0;i<leng;i++){
			if(i==leng-1){
				s += 0+string.Empty;
			}else{
				s += 0+"*";
			}
		}
		ReadWriteFileText.SaveStringToPrefab(link,s);
	}
	
	public static int[] ReadData(string link){
		string s = ReadWriteFileText.GetStringFromPrefab(link);
		// An empty stored value yields eight zeros; otherwise the length matches the field count,
		// and int.Parse throws on a non-numeric field.
		int[] a = new int[8];
		if(s!=string.Empty){
			string[] o;
			o= s.Split('*');
			a = new int[o.Length];
			for(int i=0;i<o.Length; i++){
				a[i] = int.Parse(o[i]);
			}
		}
		return a;
	}
	
	public static void SaveData(string link,int[] content){
		string s= string.Empty;
		// The inverse of ReadData: {1,0,3} becomes "1*0*3".
		for(int i=0;i<content.Length;i++){
			if(i==content.Length-1){
				s+=content[i]+string.Empty;
			}else{
				s+=content[i]+"*";
			}
		}
		ReadWriteFileText.SaveStringToPrefab(link,s);
	}
	
	public static void SaveData(string link,string content){
		ReadWriteFileText.SaveStringToPrefab(link,content);
	}
}
