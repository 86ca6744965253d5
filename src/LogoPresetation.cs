/*
 * Shows a logo fade only on the first Awake in the app session, hiding the main and exit canvases
 * meanwhile. Update raises the logo Image alpha to 1, then an Invoke after 2 seconds switches to
 * fading it back to 0. After loadSceneAfter more seconds, both canvases are shown and this object
 * is deactivated. Later Awakes show the canvases at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LogoPresetation : MonoBehaviour
{
    private bool execution;
    private float counter;
    private bool fill;
    private bool empty;

    public GameObject logoPanel;
    public GameObject mainCanvas;
    public GameObject exitCanvas;
    public GameObject camera;

    public float speed = 0.5f;
    public float loadSceneAfter = 3f;

    /// <summary>
    /// Static, so it persists across scene reloads and only the first instance plays the logo.
    /// </summary>
    public static bool firstLaunch = true;

    void Awake()
    {
        if (firstLaunch)
        {
            mainCanvas.SetActive(false);
            exitCanvas.SetActive(false);
            execution = true;
            fill = true;
            StartLogo();
            firstLaunch = false;
        }

        else
        {
            exitCanvas.SetActive(true);
            mainCanvas.SetActive(true);
            gameObject.SetActive(false);
        }
    }

    private void StartLogo()
    {
        StartCoroutine(delay());
    }

    IEnumerator delay()
    {
        yield return new WaitForSeconds(loadSceneAfter);
    }

    // Update is called once per frame
    void Update()
    {
        if (!execution)
            return;

        if (fill)
        {
            if (counter < 1)
            {
                // With speed 0.5, each fade takes about 2 seconds; counter may overshoot 1
                // slightly, and the fade-out starts from there.
                counter += speed * Time.deltaTime;
                if (logoPanel)
                {
                    Color color = logoPanel.GetComponent<Image>().color;
                    color.a = counter;
                    logoPanel.GetComponent<Image>().color = color;
                }
            }
            else
            {
                fill = false;
                // Fill is cleared first, so this is scheduled only once.
                Invoke("WaitForEmpty", 2);
            }
        }

        if (empty)
        {
            if (counter > 0)
            {
                counter -= speed * Time.deltaTime;
                if (logoPanel)
                {
                    Color color = logoPanel.GetComponent<Image>().color;
                    color.a = counter;
                    logoPanel.GetComponent<Image>().color = color;
                }
            }
            else
            {
                empty = false;
                // Stops Update so the end of the fade-out is scheduled only once.
                execution = false;
                Invoke("StartMainCanvas", loadSceneAfter);
            }
        }
    }

    void WaitForEmpty()
    {
        empty = true;
    }

    void StartMainCanvas()
    {
        exitCanvas.SetActive(true);
        mainCanvas.SetActive(true);
        gameObject.SetActive(false);
    }
}
