/*
 * Plain record holding a step ID, candidate type ID and name.
 */
namespace OBNENO.eMode
   
{
   public class StepWrapper
    {
       public int stepID;
       public int candidateTypeID;
       public string name;
        
    }
}
