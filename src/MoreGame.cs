/*
 * Shows a randomly chosen promo sprite from Resources/images and replaces it with a new random one
 * every 30 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class MoreGame : MonoBehaviour
{
    private static int index;
    public Image icon;
    private static Object[] icons;
    private float times;
    static bool isStart=true;

    // Use this for initialization
    void Start()
    {
        // isStart and icons are static, so the sprites are loaded only by the first instance in a
        // run.
        if (isStart)
        {
            // Integer Random.Range excludes its upper bound, so index is 1–3 and index - 1 picks
            // one of the first three loaded sprites.
            index = Random.Range(1, 4);
            icons = Resources.LoadAll("images/", typeof(Sprite));
            if (icons == null)
            {
                Debug.Log("sprite is null");
            }
            icon.sprite = (Sprite)icons[index - 1];
            isStart = false;
        }
        times = 0;
    }

    public void GoGame()
    {

    }
    // Update is called once per frame
    void Update()
    {
        // times counts seconds and is reset on every swap and in Start.
        times += Time.deltaTime;
        if (times > 30)
        {
            times = 0;
            UpdateIcon();
        }
    }

    void UpdateIcon()
    {
        index = Random.Range(1, 4);
        Debug.Log("index="+index);
        icon.sprite = (Sprite)icons[index -1];
    }
}
