using UnityEngine;
using UnityEngine.UI;

public class Nextlevel_caculate : MonoBehaviour
{
    Button m_start;
    GameObject m_data;

    public bool m_enable;

    // Use this for initialization
    void Start()
    {
        m_start = GetComponent<Button>();
        m_start.onClick.AddListener(OnClick);

        m_data = GameObject.Find("Datas");
    }

    // Update is called once per frame
    void Update()
    {

    }

    // Button 被触发时，执行任务
    public void OnClick()
    {
        // Armed by Datahandle when the row of sweeticons is full.
        if (!m_enable)
            return;

        // Cleared before starting the round so a second click cannot start another one.
        m_enable = false;
        m_data.GetComponent<Datahandle>().nextCount();
    }
}
