/*
 * Keeps the most recently awakened instance in a static field and creates its own AldeniaSDK on
 * Awake.
 */
using UnityEngine;

public class AldeniaManager : MonoBehaviour
{
    public static AldeniaManager instance;

    public AldeniaSDK aldeniaSDK;

    private void Awake()
    {
        instance = this;
        aldeniaSDK = new AldeniaSDK();
        DontDestroyOnLoad(gameObject);
    }
}
