/*
 * Holds a lazily found singleton that other scripts use to register and reach the player, deflect,
 * special and guard components, and to read the guard gauge rates. Instance() searches the scene
 * first and creates a new GameObject with this component only when none is found. Start sets the
 * time scale back to 1 and overwrites the decrease rate with 0.02.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GM관리자 : MonoBehaviour
{
    public static GM관리자 instance;


    public Transform 목표;

    public GameObject GG풀링프리팹;
    public Queue GG풀링숫자세기;

    public float 숫자세기용;

    public G곰돌이스크립트 G곰돌이스크립트GM관리;
    public T튕겨냄 G튕겨냄스크립트;
    public P필살게이지 G필살스크립트;
    public G가드게이지 G가드스크립트;

    public float 가드게이지감소량 = 0.05f;
	public float 가드게이지증가량 = 0.005f;

    public static GM관리자 Instance()
    {
        if (instance == null)
        {
            instance = FindObjectOfType<GM관리자>();
            //씬이 시작될 때 스크립트 컴포넌트를 찾게 함.
            if (instance == null)
            {
                instance = new GameObject("DataController").AddComponent<GM관리자>();

                //인스턴스를 찾지못했다면 새로운 게임오브젝트를 만들고 게임매니저를 생성.
            }
        }

        return instance;
    }
    public void Start() {

		// This undoes the pause that G관리합네다.끝낫데요 sets once the scene is loaded again.
		Time.timeScale = 1.0f;
        가드게이지감소량 = 0.02f;
	    가드게이지증가량 = 0.005f;
	}
}
