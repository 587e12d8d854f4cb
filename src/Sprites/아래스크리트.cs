using UnityEngine;

public class 아래스크리트 : MonoBehaviour
{
    public void Awake()
    {
        // Registers this tutorial object with G관리합네다, then starts it hidden.
        G관리합네다.Instance().튜토방향키아래 = gameObject;
        gameObject.SetActive(false);
    }

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
