/*
 * Declares an empty MonoBehaviour with no fields or methods.
 */
using UnityEngine;

public class A공격함 : MonoBehaviour
{        
}
