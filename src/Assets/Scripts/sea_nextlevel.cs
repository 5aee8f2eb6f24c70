/*
 * Lets a button call resetButton on the Sea_datahandle on Datas once: each accepted click clears
 * m_enable, so later clicks do nothing until it is set again.
 */
using UnityEngine;
using UnityEngine.UI;

public class sea_nextlevel : MonoBehaviour
{
    public bool m_enable;
    private Button m_start;
    private GameObject m_data;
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
    public void OnClick()
    {
        if (!m_enable) { return; }
        m_enable = false;
        m_data.GetComponent<Sea_datahandle>().resetButton();
    }
}
