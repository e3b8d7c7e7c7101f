using UnityEngine;
using UnityEngine.UI;

// The throw button's script in the game scene; each field is the Text that shows one column's total,
// which BONUS1SLOBODNA to BONUS4NAJAVA watch.
public class GamePlay : MonoBehaviour
{
    public Text SlobodnaZBIR1;
    public Text NadoleZBIR1;
    public Text NagoreZBIR1;
    public Text NajavaZBIR1;
}
