using UnityEngine;

public class SecurityManager : MonoBehaviour
{

    public GameObject scriptsGameObject;
    public string appIdentifier;


    // Start is called before the first frame update
    void Start()
    {
        Debug.Log(" $$$ appIdentifier : " + appIdentifier);
        Debug.Log(" $$$ Application.identifier : " + Application.identifier);
        // Compares the configured identifier with the running build's identifier.
        if(appIdentifier != Application.identifier)
        {
            Destroy(scriptsGameObject);
            Application.Quit();
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }


}
