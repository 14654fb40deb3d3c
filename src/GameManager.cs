using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    public Text CoinText;
    public GameObject StorePanel;
    // Shown once a hint is bought or watched.
    public GameObject[] Hint;
}
