/*
 * Fades an on-screen TextMeshPro message in and out while coroutines choose its wording and
 * timing. Each coroutine waits, sets swt to fade the text in, shows a message, then clears swt
 * nine seconds later. One coroutine also enables the violin's box collider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class Talkme : MonoBehaviour
{
    public TextMeshProUGUI text;
    public GameObject violin;
    public float tim;
    public float val;
    bool swt;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Alpha follows val every frame, and val moves one unit per second, so a full fade takes
        // about a second.
        text.color = new Color(1, 1, 1, val);
        if(swt == true && val < 1)
            val +=  1*Time.deltaTime; 

        if (swt == false && val > 0)
            val -= 1*Time.deltaTime;
    }

    IEnumerator start()
    {
        yield return new WaitForSeconds(1);
        swt = true;
        text.text = "HIDE AND SEEK - find blib.";
        yield return new WaitForSeconds(9);
        swt = false;
    }

    IEnumerator go_room()
    {
        // Blanking the text first keeps the previous message from reappearing during the
        // one-second wait.
        text.text = "";
        yield return new WaitForSeconds(1);
        swt = true;
        text.text = "You should go back to the #1 house.";
        yield return new WaitForSeconds(9);
        swt = false;
    }

    IEnumerator go_room_2()
    {
        yield return new WaitForSeconds(13);
        text.text = "";
        yield return new WaitForSeconds(1);
        swt = true;
        text.text = "Go back to the #2 house and get the violin.";
        // The collider is enabled only when this message is shown.
        violin.GetComponent<BoxCollider>().enabled = true;
        yield return new WaitForSeconds(9);
        swt = false;
    }

    IEnumerator go_room_1()
    {
        text.text = "";
        yield return new WaitForSeconds(1);
        swt = true;
        text.text = "Go back to the #1 house";
        yield return new WaitForSeconds(9);
        swt = false;
    }
}
