/*
 * Holds the attacker, defender and damage of a hit. Reset nulls and zeroes them.
 */
using UnityEngine;

public class DamageInfo : IPoolable
{
    public Unit attack;
    public Unit defence;
    public int damage;


    public void Reset()
    {
        attack = null;
        defence = null;
        damage = 0;
    }
}
