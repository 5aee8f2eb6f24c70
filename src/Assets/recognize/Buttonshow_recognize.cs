using UnityEngine;
using UnityEngine.UI;

public class Buttonshow_recognize : MonoBehaviour
{
  // Use this for initialization
  void Start()
  {

    // Re-read every frame because Datahandle_recognize rewrites index in its Update.
    int index = GetComponentInParent<Judgeanswer_recognize>().index;
    GetComponent<Text>().text = "" + index;

  }

  // Update is called once per frame
  void Update()
  {

    int index = GetComponentInParent<Judgeanswer_recognize>().index;
    GetComponent<Text>().text = "" + index;

  }
}
