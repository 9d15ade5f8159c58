/*
 * Component holding only a page id and a name, with no behaviour.
 */
using UnityEngine;

public class LogPage : MonoBehaviour
{
    public int pageId = 0;
    public string CN_Name = "";
}
