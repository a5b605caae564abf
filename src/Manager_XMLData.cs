/*
 * Loads Data/Enemy_Data from Resources as XML at startup and copies each enemy's stats into the
 * components of the prefabs EnemyObject/Enemy_00 and up, so objects made from those prefabs
 * afterwards start with those stats. Stats are matched by position: the i-th element of each tag
 * belongs to enemy i.
 */
using UnityEngine;
using System.Xml;

public class Manager_XMLData : MonoBehaviour {
	public int enemy_cnt;
	GameObject[] enemy_obj;
	XmlNodeList[] enemy_datalist;
	bool is_int;

	string enemy_name = "Enemy_Data";
	string[] enemy_unit = {"E_HP", "E_ATT", "E_MOVE", "E_DOWN", "E_SCORE", "E_GOLD"};

	void Awake () {
		enemy_obj = new GameObject[enemy_cnt];
		enemy_datalist = new XmlNodeList[enemy_unit.Length];
		XML_EnemyData_Load (enemy_name);
	}

	void XML_EnemyData_Load (string name) {
		TextAsset txt = (TextAsset)Resources.Load ("Data/" + name);
		XmlDocument xmldoc = new XmlDocument ();
		// No resolver is set, so nothing external is fetched while parsing.
		xmldoc.XmlResolver = null;
		
		xmldoc.LoadXml (txt.text);
		
		for (int i=0; i<enemy_unit.Length; i++) {
			enemy_datalist[i] = xmldoc.GetElementsByTagName (enemy_unit[i]);
		}

		// Every tag needs at least enemy_cnt elements, or the InnerText read fails on a null node.
		// Example: i = 3 loads "Enemy_03" and takes the fourth element of each tag.
		for (int i=0; i<enemy_cnt; i++) {
			enemy_obj[i] = Resources.Load ("EnemyObject/Enemy_" + i.ToString ("0#")) as GameObject;
			enemy_obj[i].GetComponent<EnemyHealth> ().health = int.Parse (enemy_datalist [0] [i].InnerText);
			enemy_obj[i].GetComponent<EnemyMovement> ().dmg = int.Parse (enemy_datalist [1] [i].InnerText);
			enemy_obj[i].GetComponent<EnemyMovement> ().movespd = float.Parse (enemy_datalist [2] [i].InnerText);
			enemy_obj[i].GetComponent<EnemyMovement> ().downspd = float.Parse (enemy_datalist [3] [i].InnerText);
			enemy_obj[i].GetComponent<EnemyMovement> ().score = int.Parse (enemy_datalist [4] [i].InnerText);
			enemy_obj[i].GetComponent<EnemyMovement> ().gold = int.Parse (enemy_datalist [5] [i].InnerText);
		}
	}
}
