/*
 * Stores the current level's name and maps it to a number, keeps best times per level in
 * PlayerPrefs, and posts a name, time and level to the scores server in a coroutine that logs the
 * outcome.
 */
using UnityEngine;
using System.Collections;

public class Stats : MonoBehaviour {
    public string m_level = string.Empty;
	
	//Address of the scores server's page that inserts a time
	public string m_scoresUrl = "http://www.scores-host.example/inserttime.php";
	
	public string GetLevel() {
		return this.m_level;	
	}
	
	public int GetLevelNum() {
		// Names other than the four listed, including an empty one, fall back to 1.
		if (this.m_level == "Level1") {
			return 1;
		} else if (this.m_level == "Level2")	{
			return 2;
		} else if (this.m_level == "Level3") {
			return 3;
		} else if (this.m_level == "Level4") {
			return 4;
		}
		return 1;
	}

    public void SetBestScore(string a_level, float a_time)
    {
        // The level string is the key, so each level keeps one time and a new call overwrites it.
        PlayerPrefs.SetFloat(a_level, a_time);
    }

    public float GetBestScore(string a_level)
    {
        // Returns 0 for a level with no saved time.
        return PlayerPrefs.GetFloat(a_level);
    }
	
	
	/// <summary>
	/// Run it through StartCoroutine so the yield waits for the reply.
	/// </summary>
	public IEnumerator WriteToDB(string a_name, float a_time, int a_level) {
        WWWForm form = new WWWForm();
		form.AddField("name", a_name);
		form.AddField("time", a_time.ToString() );
		form.AddField("level", a_level.ToString() );
		
		WWW www = new WWW(m_scoresUrl, form);
		
		//Wait for the server's answer before reading its error
		yield return www;
		
		if(www.error!=null){
			Debug.Log(www.error);
		}else{
			Debug.Log("Finished Uploading Number");
		}
	}
}
