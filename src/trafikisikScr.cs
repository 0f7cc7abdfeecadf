/*
 * Switches two groups of traffic lights every 5 seconds, so that one group turns green while the
 * other turns red. Update counts a timer down and calls degis. degis flips degisSimdi between 0
 * and 1 and starts one coroutine per light: isikYan for the group going green and isikSon for the
 * group going red. Each coroutine shows yellow for 1.5 seconds, then sets the final lamp,
 * recolours the material slots and toggles the child named collider.
 */
using UnityEngine;
using System.Collections;

public class trafikisikScr : MonoBehaviour
{
    public Transform[] trafikisiklar1;
    public Transform[] trafikisiklar2;
    float degissay = 0;
    int degisSimdi = 0;
    void Start()
    {
        // Picks 0 or 1. Because degis increments before it tests, a 0 here makes group 2 green
        // first and a 1 makes group 1 green first.
        degisSimdi = Random.Range(0, 2);
    }
    void Update()
    {
        // The timer starts at 0, so the first frame already drops it below zero and switches the
        // lights at once; after that a switch happens every 5 seconds.
        degissay -= Time.deltaTime;
        if(degissay < 0)
        {
            degissay = 5;
            degis();
        }
    }
    void degis()
    {
        degisSimdi++;
        if (degisSimdi == 2)
        {
            degisSimdi = 0;
        }
        if (degisSimdi == 0)
        {
            foreach (Transform istk in trafikisiklar1)
            {
                StartCoroutine(isikYan(istk));
            }
            foreach (Transform istk in trafikisiklar2)
            {
                StartCoroutine(isikSon(istk));
            }
        }
        else
        {
            foreach (Transform istk in trafikisiklar2)
            {
                StartCoroutine(isikYan(istk));
            }
            foreach (Transform istk in trafikisiklar1)
            {
                StartCoroutine(isikSon(istk));
            }
        }
    }
    IEnumerator isikYan(Transform isikGen)
    {
        Transform kirmizi = null;
        Transform sari = null;
        Transform yesil = null;
        GameObject collider = null;
        // Each light needs children named isikkirmizi, isiksari, isikyesil and collider, because
        // the steps below use all four.
        foreach (Transform isik in isikGen)
        {
            if (isik.name == "isikkirmizi")
            {
                kirmizi = isik;
            }
            if (isik.name == "isiksari")
            {
                sari = isik;
            }
            if (isik.name == "isikyesil")
            {
                yesil = isik;
            }
            if (isik.name == "collider")
            {
                collider = isik.gameObject;
            }
        }
        // Only a light whose green lamp is off is changed, so a light that is already green stays
        // as it is.
        if (yesil.gameObject.activeSelf == false)
        {
            sari.gameObject.SetActive(true);
            // Material slots 1, 2 and 3 hold the red, yellow and green lamp colours, and grey
            // (0.5) shows a lamp as off.
            Material[] mat = isikGen.GetComponent<Renderer>().materials;
            mat[1].color = new Color(1,0,0);
            mat[2].color = new Color(1,1,0);
            mat[3].color = new Color(0.5f,0.5f,0.5f);
            isikGen.GetComponent<Renderer>().materials = mat;
            // The blocker stays through the 1.5 second yellow, while the other group turns red,
            // and is dropped once this light is green.
            yield return new WaitForSeconds(1.5f);
            collider.SetActive(false);
            kirmizi.gameObject.SetActive(false);
            sari.gameObject.SetActive(false);
            yesil.gameObject.SetActive(true);
            mat[1].color = new Color(0.5f, 0.5f, 0.5f);
            mat[2].color = new Color(0.5f, 0.5f, 0.5f);
            mat[3].color = new Color(0, 1, 0);
            isikGen.GetComponent<Renderer>().materials = mat;
        }
    }
    IEnumerator isikSon(Transform isikGen)
    {
        Transform kirmizi = null;
        Transform sari = null;
        Transform yesil = null;
        GameObject collider = null;
        foreach (Transform isik in isikGen)
        {
            if (isik.name == "isikkirmizi")
            {
                kirmizi = isik;
            }
            if (isik.name == "isiksari")
            {
                sari = isik;
            }
            if (isik.name == "isikyesil")
            {
                yesil = isik;
            }
            if (isik.name == "collider")
            {
                collider = isik.gameObject;
            }
        }
        // Only a light whose red lamp is off is changed, so a light that is already red stays as
        // it is.
        if (kirmizi.gameObject.activeSelf == false)
        {
            sari.gameObject.SetActive(true);
            Material[] mat = isikGen.GetComponent<Renderer>().materials;
            mat[3].color = new Color(0, 1, 0);
            mat[2].color = new Color(1, 1, 0);
            mat[1].color = new Color(0.5f, 0.5f, 0.5f);
            isikGen.GetComponent<Renderer>().materials = mat;
            // The collider stays off during yellow and comes back on only after red shows, at the
            // end of this coroutine.
            collider.SetActive(false);
            yield return new WaitForSeconds(1.5f);
            yesil.gameObject.SetActive(false);
            sari.gameObject.SetActive(false);
            kirmizi.gameObject.SetActive(true);
            mat[3].color = new Color(0.5f, 0.5f, 0.5f);
            mat[2].color = new Color(0.5f, 0.5f, 0.5f);
            mat[1].color = new Color(1, 0, 0);
            isikGen.GetComponent<Renderer>().materials = mat;
            collider.SetActive(true);
        }
    }
}
