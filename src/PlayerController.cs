using UnityEngine;

public class PlayerController : MonoBehaviour
{
   // How much does we want to move:
   // How much to the right or left?
   // How much backwards or forwards?

   public float MovLR = 10f;
   public float MovFB = 10f;


   // Update is called once per frame
   void Update()
   {
       // MovLR 10 with full axis input moves 1 unit per second, independent of frame rate.
       float moveLeftRight = Input.GetAxis ("Horizontal") * Time.deltaTime * (MovLR * 0.1f);
       float moveForwardBack = Input.GetAxis ("Vertical") * Time.deltaTime * (MovFB * 0.1f);

       transform.Translate(moveLeftRight, 0, 0);
       transform.Translate(0, 0, moveForwardBack);
   }
}
