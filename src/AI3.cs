/*
 * Turns this object toward the player and fires a physics bullet while the player is closer than
 * safeDist. Update measures the distance each frame. The shooting flag, set by shootStuff and
 * cleared after shotDelay, lets only one firing coroutine run at a time.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class AI3 : MonoBehaviour
{
    public Transform player;
    public float safeDist = 15f;
    public float currentDist;
    public bool shooting;
    public AudioClip bang;
    // The bullet to shoot
    public Rigidbody bulletFab;
    // transform for bullet position
    public Transform gunTip;
    // the power of the shot
    public float power = 1000f;
    public float shotDelay = 1f;

    public virtual void Update ()
    {
        currentDist = Vector3.Distance(transform.position, player.position);

        if (currentDist < safeDist)
        {
            transform.LookAt(player);
            // Without this check, each frame in range would start another coroutine and fire a
            // bullet every frame.
            if(!(shooting))
                StartCoroutine(shootStuff());
        }
    }

    public virtual IEnumerator shootStuff ()
    {
        shooting = true;

        transform.parent.animation.Play("shoot");
        AudioSource.PlayClipAtPoint(bang, transform.position);
        // The force direction follows this object's facing set by LookAt, while the bullet spawns
        // at gunTip's pose.
        var fwd = transform.TransformDirection(Vector3.forward);

        // clone the bullet
        var bulletShot = Instantiate(
            bulletFab,
            gunTip.position,
            gunTip.rotation
        ) as Rigidbody;

        // apply force
        bulletShot.AddForce(fwd * power);

        // With shotDelay 1, at most one shot fires per second while the player is in range.
        yield return new WaitForSeconds(shotDelay);
        shooting = false;
    }

    public virtual void OnGUI ()
    {
        GUILayout.BeginArea(new Rect(10, 10, 100, 100));
        GUILayout.BeginVertical("box");
        GUILayout.Label("Distance is: " + currentDist.ToString("f1"));
        GUILayout.EndVertical();
        GUILayout.EndArea();
    }
}
