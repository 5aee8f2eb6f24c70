using UnityEngine;
using UnityEngine.UI;

public class Load : MonoBehaviour
{
  int i;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

  void FixedUpdate(){
    i++;
    if (i > 700)
      return;
    // For example, i = 350 gives 50%. After 700 steps the text stays at 100%.
    double percentage = i * 100/ 700.0;
    int n = (int)percentage;
    GetComponent<Text>().text = "Loading..." + n + "%";
  }
}
