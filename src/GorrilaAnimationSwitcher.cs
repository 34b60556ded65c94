/*
 * Picks a random clip from RandomAnimationNames each time onAnimationCompleteEvent is called and
 * plays it by name on the attached Animation component.
 */
using UnityEngine;

public class GorrilaAnimationSwitcher : MonoBehaviour {

    public AnimationClip[] RandomAnimationNames;
  
    Gorrila gorrilaScript;
    
        void  Start (){
        gorrilaScript = transform.GetComponent<Gorrila>();
    }

  public  void onAnimationCompleteEvent()
    {
        // The integer overload excludes the upper bound, so r is a valid index; an empty array
        // gives 0 and the lookup throws.
        int r = Random.Range(0, RandomAnimationNames.Length);
        
        Debug.Log("OnAnimationCompleteEvent " + RandomAnimationNames[r].name);
		
		GetComponent<Animation>().Play(RandomAnimationNames[r].name);
}

}
