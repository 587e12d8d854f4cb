/*
 * Declares a MonoBehaviour whose only method, Awake, does nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class X키 : MonoBehaviour
{
	public void Awake()
	{

	}

}
