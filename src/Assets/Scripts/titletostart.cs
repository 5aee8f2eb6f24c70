using UnityEngine;
// 加载场景时需要添加命名空间
using UnityEngine.SceneManagement;

public class titletostart : MonoBehaviour
{
    int time;
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
    }

    void FixedUpdate()
    {
        time++;
        // At the default 0.02 s fixed step, 76 steps take about 1.5 seconds.
        if (time > 75)
        { 
        SceneManager.LoadScene("start");
        }
    }
}
