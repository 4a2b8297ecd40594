/*
 * When the car reaches this trigger, the star and tuke generators each build their next list. The
 * lists taken from them lose their three oldest entries when full. The trigger then jumps up to
 * sit one tuke height below the highest tuke.
 */
using UnityEngine;
using System.Collections.Generic;

public class FinishTriger : MonoBehaviour {


    public static int triggerCount;
   void OnTriggerEnter2D(Collider2D coll)
    {
  
        if (coll.gameObject.name == "carcar")
        {
            List<GameObject> CurrentTukeslist = new List<GameObject>(); 
            List<GameObject> TempCurrentTukeslist = new List<GameObject>();

            List<GameObject> currentStartslist = new List<GameObject>();
            List<GameObject> TempCurrentStartlist = new List<GameObject>();

            if (GenerateStarts.InstanceGenerateStarts != null)
            {
                currentStartslist = GenerateStarts.InstanceGenerateStarts.currentStartslist;
                TempCurrentStartlist = GenerateStarts.InstanceGenerateStarts.TempCurrentStartslist;

                GenerateStarts.InstanceGenerateStarts.GenerateStartList();
            }
            if (GenerateTukes.IGenerateTukes != null)
            {
                CurrentTukeslist = GenerateTukes.IGenerateTukes.currentTukeslist;
                TempCurrentTukeslist = GenerateTukes.IGenerateTukes.tempCurrentTukeslist;

                 GenerateTukes.IGenerateTukes.GenerateTukesList();
            }
            



            

            // Six current tukes means three old and three new. Tukes and stars are dropped in
            // pairs, so the star list must hold at least as many entries.
            if (CurrentTukeslist.Count == 6)
            {

                for (int i = 0; i < 3; i++)
                {
                    CurrentTukeslist.RemoveAt(0);
                    currentStartslist.RemoveAt(0);
                }

            }
            // The temp lists are trimmed the same way once they reach nine.
            if (TempCurrentTukeslist.Count == 9)
            {

                for (int i = 0; i < 3; i++)
                {
                    TempCurrentTukeslist.RemoveAt(0);
                    TempCurrentStartlist.RemoveAt(0);
                }
                
                 
            }

            
            float top_tuke_y = CurrentTukeslist[CurrentTukeslist.Count - 1].transform.position.y;

            // For example, a top tuke at y 30 with HeightBetweenTukesS 10 puts the trigger at y
            // 20, ready for the car's next pass. triggerCount counts these passes.
            this.gameObject.transform.position = new Vector3(0, top_tuke_y - GenerateTukes.HeightBetweenTukesS, 1);
            triggerCount++;
        }
    }

    
}
