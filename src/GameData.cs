using UnityEngine;

/// <summary>
/// Holds no state, and all of its lifecycle methods are empty.
/// </summary>
public class GameData : MonoBehaviour
{
    void Awake()
    {

    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
