/*
 * Holds a rune's server id and whether it has been obtained.
 */
using UnityEngine;

public class RuneData {
    public int id;  //服务器id
    public bool havegot;
}
