/*
 * Keeps the player's health, coin total and floor number; TakeDamage lowers health and CoinGain
 * raises coins, with no bounds on either.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour
{
    public float health = 100;

    public float coins;

    //floors count from 1
    public int currentFloor = 1;

    public void TakeDamage(float damage)
    {
        health -= damage;
    }

    public void CoinGain(float value)
    {
        coins += value;
    }
}
