/*
 * Stops a digit animation when the digit passed in equals one place digit of a number computed
 * elsewhere. IsBest picks the number: 1 the best score, 2 the distance, 3 the kill count; any
 * other value does nothing. The object's name, "0" to "3", picks the place: ones, tens, hundreds
 * or thousands. Setting animator speed to 0 freezes the animation on its current frame.
 */
using UnityEngine;

public class NumberCounter : MonoBehaviour
{
    public int IsBest;
    private Animator animator;

    // Use this for initialization
    private void Start()
    {
        StartNumberCounter();
    }

    public void StartNumberCounter()
    {
        // The animator is fetched here, so comparisons need this to have run first.
        animator = gameObject.GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Example: IsBest 2 on object "1" with a distance of 123 gives distancetens 2, so a call with
    /// 2 stops it.
    /// </summary>
    public void CompearOne(int i)
    {
        if (IsBest == 1)
        {
            CompareBestNumbers(i);
        }
        else if (IsBest == 2)
        {
            CompareDistanceNumbers(i);
        }
        else if(IsBest == 3)
        {
            CompareZombNumbers(i);
        }
    }

    private void CompareBestNumbers(int i)
    {
        // Each object matches only its own place, so at most one branch applies.
        if (i == ResultController.bestsingle && name == "0")
        {
            animator.speed = 0;
        }
        else if (i == ResultController.besttens && name == "1")
        {
            animator.speed = 0;
        }
        else if (i == ResultController.besthundreds && name == "2")
        {
            animator.speed = 0;
        }
        else if (i == ResultController.bestthousands && name == "3")
        {
            animator.speed = 0;
        }
    }

    private void CompareDistanceNumbers(int i)
    {
        if (i == ResultController.distancesingle && name == "0")
        {
            animator.speed = 0;
        }
        else if (i == ResultController.distancetens && name == "1")
        {
            animator.speed = 0;
        }
        else if (i == ResultController.distancehundreds && name == "2")
        {
            animator.speed = 0;
        }
        else if (i == ResultController.distancethousands && name == "3")
        {
            animator.speed = 0;
        }
    }

    private void CompareZombNumbers(int i)
    {
        if (i == ZombResult.zombsingle && name == "0")
        {
            animator.speed = 0;
        }
        else if (i == ZombResult.zombtens && name == "1")
        {
            animator.speed = 0;
        }
        else if (i == ZombResult.zombhundreds && name == "2")
        {
            animator.speed = 0;
        }
        else if (i == ZombResult.zombthousands && name == "3")
        {
            animator.speed = 0;
        }
    }  
}
