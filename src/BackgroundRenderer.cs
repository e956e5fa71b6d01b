/*
 * Chooses a background sprite once at startup: Awake caches the background's SpriteRenderer, which
 * Start needs, then Start picks a sprite array by today's day and month and shows a random entry
 * from it.
 */
using UnityEngine;
using System;
using System.Globalization;

public class BackgroundRenderer : MonoBehaviour {

    public GameObject background;
    SpriteRenderer backgroundRen;

    public Sprite[] normalPack;
    public Sprite[] lebaranPack;
    public Sprite[] agustusanPack;

    void Awake () {
        backgroundRen = background.GetComponent<SpriteRenderer>();
    }

    void Start () {
        // InvariantCulture keeps the slash-separated day/month text matching the case labels on
        // any device locale.
        switch (DateTime.Now.ToString("dd/MM", CultureInfo.InvariantCulture)) {
            case "26/07":
            case "27/07":
            case "28/07":
            case "29/07":
            case "30/07":
            case "31/07":
            case "01/08":
            case "02/08":
            case "03/08":
            case "04/08":
            case "05/08":
                // Integer Range excludes its maximum, so indexes run from 0 to Length-1.
                backgroundRen.sprite = lebaranPack[Mathf.RoundToInt(UnityEngine.Random.Range(0, lebaranPack.Length))];
                break;
            case "17/08":
                backgroundRen.sprite = agustusanPack[Mathf.RoundToInt(UnityEngine.Random.Range(0, agustusanPack.Length))];
                break;
            default:
                backgroundRen.sprite = normalPack[Mathf.RoundToInt(UnityEngine.Random.Range(0, normalPack.Length))];
                break;
        }
    }

    void Update () {
    }
}
