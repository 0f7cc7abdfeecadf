/*
 * Returns a new material array one slot longer, holding the input's materials followed by the
 * added one.
 */
using UnityEngine;

public class fonksiyonScr : MonoBehaviour {
    public static Material[] MaterialADD(Material[] g, Material v) {
        Material[] tmp = new Material[g.Length + 1];
        for(int i = 0; i < g.Length; i++) {
            tmp[i] = g[i];
        }
        tmp[g.Length] = v;
        return tmp;
    }
}
