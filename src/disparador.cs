/*
 * On each left mouse press, clones the projectile prefab at this object's pose and launches it at
 * speed units along local forward, ignoring collisions with the root's collider.
 */
using UnityEngine;

public class disparador : MonoBehaviour {
     Rigidbody instantiatedProjectile;
     public Rigidbody projectile;
     Vector3 direccion;
     public int speed = 20;
     public GameObject bala;
     public float tiempoParaEliminar = 5f;
     bool eliminar;
     // Use this for initialization
     void Start () {
         // Built once in Start, so speed changes after Start don't alter the launch velocity.
         direccion.z = speed;
         direccion.x = 0;
         direccion.y = 0;
         
     }
     
     // Update is called once per frame
     void Update () {
         
         if(Input.GetMouseButtonDown(0)){
             instantiatedProjectile = Instantiate(projectile, transform.position, transform.rotation);
             instantiatedProjectile.velocity = transform.TransformDirection (direccion);
             Physics.IgnoreCollision (instantiatedProjectile.GetComponent<Collider>(), transform.root.GetComponent<Collider>());
             eliminar = true;
        }
    }
}
