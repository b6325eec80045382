/*
 * Shows a random sprite from adImages on this object's Image at start and opens a given URL on
 * request; the list must not be empty.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class GameAdButton : MonoBehaviour
{
    public List<Sprite> adImages = new List<Sprite>();

    void Start()
    {
        gameObject.GetComponent<Image>().sprite = adImages[UnityEngine.Random.Range(0, adImages.Count)];
    }

    public void OpenURL(string url)
    {
        Application.OpenURL(url);
    }
}
