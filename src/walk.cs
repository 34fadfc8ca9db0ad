/*
 * Each frame, plays the walk clip while isWalking is set and stops it otherwise.
 */
using UnityEngine;

[System.Serializable]
public class walk : MonoBehaviour
{
public bool isWalking;
public void Update () {
if (isWalking == true)
{
    GetComponent<Animation>().Play ("walk"); 
}else{ 
    GetComponent<Animation>().Stop ("walk"); 
   }
}
}
