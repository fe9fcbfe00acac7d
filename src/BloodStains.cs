/*
 * Makes a clickable examinable object. The examples here are victims' bodies. Clicking it opens
 * the shared examination text box at the object's own position and fills the box with the object's
 * name and description. It also flags which victim is being examined. On Start the object places
 * itself at random on one side of the room, mirrored when on the right.
 */
using UnityEngine;

public class BloodStains : MonoBehaviour
{
    public GameObject TextBox;
    bool textOn = false;
    public string examinationText;
    /// <summary>
    /// This field hides the inherited Component.name, so "name" here is the inspector string, while
    /// transform.name below is the GameObject's name.
    /// </summary>
    public string name;
    public string currentRoom;
    public SpriteRenderer sprite;
    int orientation;
    Vector3 objectLocation;
    MysteryManager gameManager;
    public GameObject GameManager;
    public bool clicked = false;

    void Awake()
    {
        gameManager = GameManager.GetComponent<MysteryManager>();
    }

    void OnMouseDown()
    {
        // Clicks are ignored while the game is in accusation mode.
        if (!gameManager.accusationState) {

            textOn = true;
            GameObject myTextBox = TextBox;
            ExaminationTextBox myTextBoxScript = myTextBox.GetComponent<ExaminationTextBox>();

            // The first victim is recognised by the inspector name, the second and third by their
            // GameObject names.
            if (name == "victim") {
                myTextBoxScript.examiningVictim = true;
            }

            if (transform.name == "deadBody2")
            {
                myTextBoxScript.examiningSecondVictim = true;
            }

            if (transform.name == "deadBody3")
            {
                myTextBoxScript.examiningThirdVictim = true;
            }

            myTextBox.SetActive(true);
            myTextBoxScript.textOn = true;
            myTextBoxScript.objectName = name;
            myTextBoxScript.examinationText = examinationText;
            // The box is placed at the object's own position, not at the mouse cursor.
            Vector2 textPosition = transform.position;
            myTextBoxScript.transform.position = textPosition;
        }
    }

    void OnDisable()
    {
        textOn = false;
    }

    // Use this for initialization
    void Start()
    {
        // Integer Range excludes 10, giving 0 to 9: values 0 to 5 (six of ten) put it at x 4.15
        // flipped by the negative x scale, values 6 to 9 at x -7.32 unflipped.
        orientation = UnityEngine.Random.Range(0, 10);

        if (orientation <= 5)
        {
            objectLocation = gameObject.transform.position;
            objectLocation.x = 4.15f;
            gameObject.transform.position = objectLocation;
            transform.localScale = new Vector3(-0.3f, 0.3f, 0.3f);
        }

        if (orientation > 5)
        {
            objectLocation = gameObject.transform.position;
            objectLocation.x = -7.32f;
            gameObject.transform.position = objectLocation;
            transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
