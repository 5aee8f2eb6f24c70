using UnityEngine;
using UnityEngine.UI;

public class Buttonshow : MonoBehaviour
{
  // Use this for initialization
  void Start()
  {

    // The label is re-read every frame because Datahandle rewrites index in its own Update, so the
    // text follows each new round.
    int index = GetComponentInParent<Judgeanswer>().index;
    GetComponent<Text>().text = "" + index;

  }

  // Update is called once per frame
  void Update()
  {

    int index = GetComponentInParent<Judgeanswer>().index;
    GetComponent<Text>().text = "" + index;

  }
}
