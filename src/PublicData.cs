/*
 * Holds server and local pet version numbers and a local-delete flag.
 */
using UnityEngine;

public class PublicData
{
    public int serverPetVersion = 1;
    public int localPetVersion = 2;
    public bool isNeedDeletLocal = false;
}
