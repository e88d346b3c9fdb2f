/*
 * Drives a menu item: hovering grows its label from 33 to 40, clicking loads SampleScene or quits
 * depending on its flags, and while the shared static mm is 1, each frame swaps the screen
 * material and switches the music from mus1 to mus2.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.EventSystems;

public class menu_stuff : MonoBehaviour, IPointerEnterHandler, IPointerClickHandler, IPointerExitHandler
{
    public TextMeshProUGUI text;

    public bool IsPlay;
    public bool IsQuit;

    public Material scpmat;
    public GameObject screen;

    public GameObject mus1;
    public GameObject mus2;

    /// <summary>
    /// Static, so one value drives all instances; at 0 nothing is swapped.
    /// </summary>
    public static int mm = 0;
    // Start is called before the first frame update
    void Start()
    {
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (mm == 1)
        {
            screen.GetComponent<MeshRenderer>().material = scpmat;
            mus1.SetActive(false);
            mus2.SetActive(true);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        if (IsPlay)
        {
            SceneManager.LoadScene("SampleScene");
        }
        // Checked independently of IsPlay, so setting both flags does both.
        if (IsQuit)
        {
            Application.Quit();
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        text.fontSize = 40f;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        text.fontSize = 33f;
    }
}
