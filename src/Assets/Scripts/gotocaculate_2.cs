using UnityEngine;
using UnityEngine.UI;
// 加载场景时需要添加命名空间
using UnityEngine.SceneManagement;

/// <summary>
/// Escape quits the application here, while the other navigation buttons load a scene instead.
/// </summary>
public class gotocaculate_2 : MonoBehaviour
{
    private Button m_start;
    // Use this for initialization
    void Start()
    {
        m_start = GetComponent<Button>();
        m_start.onClick.AddListener(OnClick);
    }
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }
    public void OnClick()
    {
        SceneManager.LoadScene("calculate");
    }
}
