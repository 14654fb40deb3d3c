using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[ExecuteInEditMode]
public class LevelTextSet : MonoBehaviour {
    // Use this for initialization
    void Start () {
		// The scene name is the level number, because levels are loaded by name.
		GetComponent<Text>().text = "关卡" + SceneManager.GetActiveScene().name;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
