/*
 * Counts bullet hits on this object and plays one of three attack animations at set even values of
 * the count. Four bullet tags each lower life by exactly one, so they all count the same and share
 * one running total. No code in this component removes the object or acts on zero, so life keeps
 * falling past zero and later hits simply play nothing.
 */
using UnityEngine;

[System.Serializable]
public class j : MonoBehaviour
{
/// <summary>
/// Starts at 100, and the Nth qualifying hit leaves 100 minus N. A trigger value of 98 is therefore
/// the second hit and 2 the ninety-eighth.
/// </summary>
public int life = 100;

/// <summary>
/// The tag checks are separate ifs, but the other object carries a single tag, so at most one block
/// runs per collision. Any other tag, Metak5 included, leaves life unchanged and plays nothing.
/// </summary>
public void OnCollisionEnter(Collision boom)
{

if ( boom.gameObject.tag == "Metak" )
{
// Decrements before the checks, so the first hit leaves 99 and matches nothing. The second leaves
// 98 and plays attack00.
life--;

// Odd values never match, so every trigger falls on an even-numbered hit. From 98 down to 44 every
// even value triggers, 28 values in all.
if (life == 98)
animation.Play("attack00");
if (life == 96)
animation.Play("attack00");

if (life == 94)
animation.Play("attack01");

if (life == 92)
animation.Play("attack00");

if (life == 90)
animation.Play("attack01");

// attack02 first plays here at 88, on the twelfth hit; attack00 and attack01 have already
// alternated before it.
if (life == 88)
animation.Play("attack02");

if (life == 86)
animation.Play("attack00");

if (life == 84)
animation.Play("attack01");

if (life == 82)
animation.Play("attack01");

if (life == 80)
animation.Play("attack00");

if (life == 78)
animation.Play("attack00");

if (life == 76)
animation.Play("attack00");

if (life == 74)
animation.Play("attack00");

if (life == 72)
animation.Play("attack00");

if (life == 70)
animation.Play("attack01");

if (life == 68)
animation.Play("attack00");

if (life == 66)
animation.Play("attack01");

if (life == 64)
animation.Play("attack02");

if (life == 62)
animation.Play("attack00");

if (life == 60)
animation.Play("attack01");

if (life == 58)
animation.Play("attack01");

if (life == 56)
animation.Play("attack02");

if (life == 54)
animation.Play("attack00");

if (life == 52)
animation.Play("attack02");

if (life == 50)
animation.Play("attack00");

if (life == 48)
animation.Play("attack01");

if (life == 46)
animation.Play("attack00");

if (life == 44)
animation.Play("attack01");

// The spacing widens below 44. 42, 38, 32, 28, 24, 20, 16 and 12 have no entry, leaving 13
// triggers from 40 to 2 and 41 across the whole ladder.
if (life == 40)
animation.Play("attack02");

if (life == 36)
animation.Play("attack00");

if (life == 34)
animation.Play("attack01");

if (life == 30)
animation.Play("attack01");

if (life == 26)
animation.Play("attack00");

if (life == 22)
animation.Play("attack00");

if (life == 18)
animation.Play("attack02");

if (life == 14)
animation.Play("attack00");

// Below 10 the spacing returns to every even value: 8, 6, 4 and 2.
if (life == 10)
animation.Play("attack01");

if (life == 8)
animation.Play("attack01");

if (life == 6)
animation.Play("attack00");

if (life == 4)
animation.Play("attack01");

// The last trigger: the hit that leaves 2 plays attack02, and hits that reach 1, 0 or negative
// values play nothing.
if (life == 2)
animation.Play("attack02");

     }


// Same ladder for Metak2. It costs the same single point, so a Metak hit followed by a Metak2 hit
// reaches 98 and plays attack00.
if ( boom.gameObject.tag == "Metak2" )
{
life--;

if (life == 98)
animation.Play("attack00");
if (life == 96)
animation.Play("attack00");

if (life == 94)
animation.Play("attack01");

if (life == 92)
animation.Play("attack00");

if (life == 90)
animation.Play("attack01");

if (life == 88)
animation.Play("attack02");

if (life == 86)
animation.Play("attack00");

if (life == 84)
animation.Play("attack01");

if (life == 82)
animation.Play("attack01");

if (life == 80)
animation.Play("attack00");

if (life == 78)
animation.Play("attack00");

if (life == 76)
animation.Play("attack00");

if (life == 74)
animation.Play("attack00");

if (life == 72)
animation.Play("attack00");

if (life == 70)
animation.Play("attack01");

if (life == 68)
animation.Play("attack00");

if (life == 66)
animation.Play("attack01");

if (life == 64)
animation.Play("attack02");

if (life == 62)
animation.Play("attack00");

if (life == 60)
animation.Play("attack01");

if (life == 58)
animation.Play("attack01");

if (life == 56)
animation.Play("attack02");

if (life == 54)
animation.Play("attack00");

if (life == 52)
animation.Play("attack02");

if (life == 50)
animation.Play("attack00");

if (life == 48)
animation.Play("attack01");

if (life == 46)
animation.Play("attack00");

if (life == 44)
animation.Play("attack01");

if (life == 40)
animation.Play("attack02");

if (life == 36)
animation.Play("attack00");

if (life == 34)
animation.Play("attack01");

if (life == 30)
animation.Play("attack01");

if (life == 26)
animation.Play("attack00");

if (life == 22)
animation.Play("attack00");

if (life == 18)
animation.Play("attack02");

if (life == 14)
animation.Play("attack00");

if (life == 10)
animation.Play("attack01");

if (life == 8)
animation.Play("attack01");

if (life == 6)
animation.Play("attack00");

if (life == 4)
animation.Play("attack01");

if (life == 2)
animation.Play("attack02");

     }


// Third copy of the ladder, for Metak3. Changing one threshold or clip means changing all four
// blocks if every tag is to keep the same sequence.
if ( boom.gameObject.tag == "Metak3" )
{
life--;

if (life == 98)
animation.Play("attack00");
if (life == 96)
animation.Play("attack00");

if (life == 94)
animation.Play("attack01");

if (life == 92)
animation.Play("attack00");

if (life == 90)
animation.Play("attack01");

if (life == 88)
animation.Play("attack02");

if (life == 86)
animation.Play("attack00");

if (life == 84)
animation.Play("attack01");

if (life == 82)
animation.Play("attack01");

if (life == 80)
animation.Play("attack00");

if (life == 78)
animation.Play("attack00");

if (life == 76)
animation.Play("attack00");

if (life == 74)
animation.Play("attack00");

if (life == 72)
animation.Play("attack00");

if (life == 70)
animation.Play("attack01");

if (life == 68)
animation.Play("attack00");

if (life == 66)
animation.Play("attack01");

if (life == 64)
animation.Play("attack02");

if (life == 62)
animation.Play("attack00");

if (life == 60)
animation.Play("attack01");

if (life == 58)
animation.Play("attack01");

if (life == 56)
animation.Play("attack02");

if (life == 54)
animation.Play("attack00");

if (life == 52)
animation.Play("attack02");

if (life == 50)
animation.Play("attack00");

if (life == 48)
animation.Play("attack01");

if (life == 46)
animation.Play("attack00");

if (life == 44)
animation.Play("attack01");

if (life == 40)
animation.Play("attack02");

if (life == 36)
animation.Play("attack00");

if (life == 34)
animation.Play("attack01");

if (life == 30)
animation.Play("attack01");

if (life == 26)
animation.Play("attack00");

if (life == 22)
animation.Play("attack00");

if (life == 18)
animation.Play("attack02");

if (life == 14)
animation.Play("attack00");

if (life == 10)
animation.Play("attack01");

if (life == 8)
animation.Play("attack01");

if (life == 6)
animation.Play("attack00");

if (life == 4)
animation.Play("attack01");

if (life == 2)
animation.Play("attack02");

     }

// Fourth and last copy of the ladder, for Metak4, again one point per hit.
if ( boom.gameObject.tag == "Metak4" )
{
life--;

if (life == 98)
animation.Play("attack00");
if (life == 96)
animation.Play("attack00");

if (life == 94)
animation.Play("attack01");

if (life == 92)
animation.Play("attack00");

if (life == 90)
animation.Play("attack01");

if (life == 88)
animation.Play("attack02");

if (life == 86)
animation.Play("attack00");

if (life == 84)
animation.Play("attack01");

if (life == 82)
animation.Play("attack01");

if (life == 80)
animation.Play("attack00");

if (life == 78)
animation.Play("attack00");

if (life == 76)
animation.Play("attack00");

if (life == 74)
animation.Play("attack00");

if (life == 72)
animation.Play("attack00");

if (life == 70)
animation.Play("attack01");

if (life == 68)
animation.Play("attack00");

if (life == 66)
animation.Play("attack01");

if (life == 64)
animation.Play("attack02");

if (life == 62)
animation.Play("attack00");

if (life == 60)
animation.Play("attack01");

if (life == 58)
animation.Play("attack01");

if (life == 56)
animation.Play("attack02");

if (life == 54)
animation.Play("attack00");

if (life == 52)
animation.Play("attack02");

if (life == 50)
animation.Play("attack00");

if (life == 48)
animation.Play("attack01");

if (life == 46)
animation.Play("attack00");

if (life == 44)
animation.Play("attack01");

if (life == 40)
animation.Play("attack02");

if (life == 36)
animation.Play("attack00");

if (life == 34)
animation.Play("attack01");

if (life == 30)
animation.Play("attack01");

if (life == 26)
animation.Play("attack00");

if (life == 22)
animation.Play("attack00");

if (life == 18)
animation.Play("attack02");

if (life == 14)
animation.Play("attack00");

if (life == 10)
animation.Play("attack01");

if (life == 8)
animation.Play("attack01");

if (life == 6)
animation.Play("attack00");

if (life == 4)
animation.Play("attack01");

if (life == 2)
animation.Play("attack02");

     }

}
}
