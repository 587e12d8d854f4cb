/*
 * Hands its Text to G관리합네다 as the score label in Awake, then removes itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class J점수자기등록 : MonoBehaviour
{
    public void Awake()
    {
        G관리합네다.Instance().점수수치 = gameObject.GetComponent < Text >();
        Destroy(gameObject.GetComponent<J점수자기등록>());
    }


}
