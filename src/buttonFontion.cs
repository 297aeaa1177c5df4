using UnityEngine;

//Open the Advertisement in the browser 
public class buttonFontion : MonoBehaviour {

    /// <summary>
    /// Every touch opens the page again in the external browser.
    /// </summary>
    void OnTouchBegan() {
        Application.OpenURL("http://studio-news.example");
    }
}
