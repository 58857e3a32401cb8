/*
 * Supplies the text for every conversation. Each frame it reads the targeted name and tag from
 * RayPoiint and the manager's sentenceCounter as telling. It then runs a builder chosen by name
 * and, for some tags, by tag. The builder rebuilds sentences and, keyed on telling, sets speaker,
 * speed, font, objectives, sounds and scene changes. DialogueManager copies sentences only when a
 * conversation starts, so edits made mid-conversation apply at the next start, such as the restart
 * after a Q/W choice sets convoId. Builders run every frame, so one-time actions are guarded by
 * flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class updateDialouge : MonoBehaviour
{
    // dialogue scripts
    public dialoogVR1 VR1;
    /// <summary>
    /// Play-once guard shared by several builders for the objective and error sounds. Each builder
    /// resets it once its sound is past.
    /// </summary>
    private bool Played;

    /// <summary>
    /// Play-once guard for the processing bleep in the post box conversation.
    /// </summary>
    private bool PlayedProc;

    /// <summary>
    /// Play-once guard for the papaboos sound in the follow-up branches of YasaiDialog.
    /// </summary>
    private bool PlayedPapaboos;

    /// <summary>
    /// Keeps the end-scene countdown from being started again on later frames while the last line
    /// is shown.
    /// </summary>
    private bool EindschermGestart;


    private bool continueConvo;

    [HideInInspector]
    public string names;
    [HideInInspector]
    private string tags;

    private bool Dialoog;

    /// <summary>
    /// Counts sassyFine starts; only the value 0 lets it start.
    /// </summary>
    private int activecode;
    
    public string[] sentences;
    public DialougeTrigger dialougeTrigger;
    public Text personName;
    public Text verderHint;
    /// <summary>
    /// Branch of a choice conversation: 0 before the choice, 1 after Q, 2 after W. Reset to 0 once
    /// no conversation is running.
    /// </summary>
    public int convoId;

    public Text dialogueText;




    private bool juisteButton;
    private string KeyPressed;


    /// <summary>
    /// Copy of the manager's sentenceCounter: the number of sentences left, including the one
    /// shown. With N sentences the first line shows at N and the last at 1, and 0 means the queue
    /// is empty.
    /// </summary>
    private int telling;


    public Text ObjectiveTitle;
    public Text objective;


    private Camera cam;

    public DialogueManager dialougeManager;

    public LevelChanger transition;

    public AudioSource papaboos;
    public AudioClip papaboosgeluid;

    public AudioSource objectiveSource;
    public AudioClip objectiveGeluid;

    public AudioSource bleepSource;
    public AudioClip bleepGeluid;

    public AudioClip ErrorGeluid;

    public Animator yasai;

    private int lastRandgetal;
    private int Randgetal;

    private string longDistNames;


    /// <summary>
    /// Set once the post box builder has run; BusinessDialog uses it to pick its lines.
    /// </summary>
    private bool Postpost;

    /// <summary>
    /// Set once the distracted-man builder has run; BusinessDialog also reads it.
    /// </summary>
    private bool Unhelpful;

    // Start is called before the first frame update
    void Start()
    {
        // Takes a one-time copy of the manager's flag. Being a bool, later changes on either side
        // are not shared.
        continueConvo = GameObject.Find("DialogueManager").GetComponent<DialogueManager>().continueDialouge;
        papaboos.clip = papaboosgeluid;
        objectiveSource.clip = objectiveGeluid;
    }

    // Update is called once per frame
    void Update()
    {
        // State is re-read from the camera's RayPoiint every frame rather than cached.
        Dialoog = GameObject.Find("MainCamera").GetComponent<RayPoiint>().Dialoog;
        names = GameObject.Find("MainCamera").GetComponent<RayPoiint>().objectName;
        longDistNames = GameObject.Find("MainCamera").GetComponent<RayPoiint>().longDistName;
        tags = GameObject.Find("MainCamera").GetComponent<RayPoiint>().objectTag;
        telling = dialougeManager.sentenceCounter;

        // The animator flag stays on for as long as a conversation runs with someone tagged
        // persoon.
        if (Dialoog && tags == "persoon")
        {
            yasai.SetBool("persoonDialogActive", true);
        }
        else
        {
            yasai.SetBool("persoonDialogActive", false);
        }

        // Runs every frame the ray reports a name, not only during a conversation, so flags set
        // inside builders such as Postpost and Unhelpful change as soon as the object is targeted.
        // Names without a case fall to DefaultDialog.
        switch (names)
        {
            case "Utsubyō":
                UtsubyōDialog();
                break;

            case "Henk":
                HenkDialog();
                break;

            case "Kyoji":
                KyojiDialog();
                break;

            case "Yasai":
                YasaiDialog();
                break;

            case "Ese-sha":
                OldManDialog();
                break;
            case "Father":
                VaderDialog();
                break;
            case "Dad":
                VaderDialog();
                break;

            case "post box":
                PostDialog();
                break;

            case "distracted man":
                UnhelpfulDialog();
                break;

            case "LeftPls":
                LeftDialog();
                break;

            case "jacket":
                jacketDialog();
                break;

            case "MensenHaat":
                HaatDialog();
                break;

            case "Uniform":
                UniformMono();
                break;

            case "LichtFrustratie":
                LichtMono();
                break;

            case "InterndialoogStart":
                InterndialoogStart();
                break;

            case "Kojo":
                DiscussieStart();
                break;

            case "Kikai":
                DiscussieStart();
                break;

            case "Discussie":
                DiscussieStart();
                break;

            default:
                DefaultDialog();
                break;
                
        }

        // Tag builders run after the name switch, so for these tags their sentences replace
        // whatever the name case, usually DefaultDialog, wrote.
        switch (tags)
        {
            case "visitor":
                VisitorDialog();
                break;

            case "shopkeeper":
                ShopkeeperDialog();
                break;

            case "businessboi":
                BusinessDialog();
                break;
        }

        // Once the conversation is over, choice conversations start from their first branch again.
        if (convoId > 0 && Dialoog == false)
        {
            convoId = 0;
        }
       
    }

    public void LeftDialog()
    {
        // Thoughts like this set the speaker to the player, overriding the object name
        // DialogueManager wrote when the conversation started.
        personName.text = "You";
        sentences = new string[1]
        {
            "The postbox was to the left I think..."
        };
        continueConvo = false;
    }

    public void jacketDialog()
    {
        personName.text = "You";
        sentences = new string[1]
        {
            "Probably should grab my uniform before i go"
        };
        continueConvo = false;
    }


    public void UnhelpfulDialog()
    {
        // Set on every frame this builder runs, which is every frame the ray reports this name.
        Unhelpful = true;
        personName.text = "You";

        sentences = new string[4]
            {
            "S-sir could you try and help me for a second…",
            "…",
            "Sir?",
            "I’m too busy now. It’s not that hard, just do it yourself."
            };

            // With four sentences, telling 2 is the third line and telling 1 the last. The smaller
            // font from the third line is restored on the last.
            if (telling == 2)
            {
                dialogueText.fontSize = 12;
            }

            if (telling == 1)
            {
                dialogueText.fontSize = 16;
                ObjectiveTitle.text = "Return to sender";
                objective.text = "Go home";
                if (Played == false)
                {
                    objectiveSource.Play();
                    Played = true;
                }
                objectiveSource.loop = false;

                // Starts the countdown to the end scene once, while the last sentence is shown.
                if (EindschermGestart == false)
                {
                    StartCoroutine(eindscherm());
                    EindschermGestart = true;
                }
            }

            // telling 0 is read after the conversation ends, so the objective sound is stopped and
            // its guard reset for next time.
            if (telling == 0)
            {
                Played = false;
                objectiveSource.Stop();
            }


        continueConvo = false;

    }


    /// <summary>
    /// Waits five seconds, then requests the end scene. LevelChanger reads sceneName only in
    /// onFadeComplete, not when it sees Transitie, so setting the name right after the flag still
    /// reaches it.
    /// </summary>
    public IEnumerator eindscherm()
    {
        yield return new WaitForSeconds(5);

        transition.Transitie = true;
        transition.sceneName = "end game";
    }

    public void BusinessDialog()
    {
        // The two conditions are exact opposites, so exactly one line set is chosen. The hint
        // lines apply only after the post box was targeted and the distracted man not yet.
        if (Postpost == false || Unhelpful == true)
        {
            personName.text = "You";
            sentences = new string[1]
            {
            "(I'd rather avoid unnecessary awkward conversation)"
            };
            continueConvo = false;
        }

        if(Postpost == true && Unhelpful == false)
        {
            personName.text = "You";
            sentences = new string[3]
            {
                "S-sir?",
                "...",
                "(probably should look for someone near the machine that isn't walking anywhere)"
            };
            continueConvo = false;
        }
    }

    public void PostDialog()
    {
        // Set as soon as the post box is targeted, before any conversation begins.
        Postpost = true;


        // Eleven sentences, so the shown index is 11 minus telling. Telling 8 is the first error,
        // 6 the processing line and 5 the second error, the lines spoken by the machine.
        sentences = new string[11]
        {
            "Alright so, uhhh…",
            "I’m supposed to put the box in here and then…",
            "I should press this button?",
            "ERROR, BOX SHAPE NOT IDENTIFIED",
            "Guess that that didn't work... mayby if I try this other setting?",
            "processing...",
            "ERROR BOX SHAPE NOT ACCEPTED",
            "This way it’s going to take ages, maybe I should just...",
            "try asking someone for help?",
            "...",
            "Okay... here I go"
        };


        // Non-short-circuit ORs over the player's lines. telling 0 matches neither list, so the
        // last speaker name stays.
        if (telling == 1 | telling == 2 | telling == 3 | telling == 4 | telling == 7 | telling == 9 | telling == 10 | telling == 11)
        {
            personName.text = "You";
        }

        else if (telling == 5 | telling == 6 | telling == 8)
        {
            personName.text = "Post box";
            dialogueText.fontStyle = FontStyle.BoldAndItalic;
        }

        // Each error sound plays once per line. Resetting Played on the next player line (telling
        // 7 or 4) lets the second error play again.
        if (telling == 5 | telling == 8)
        {
            if (Played == false)
            {
                bleepSource.clip = ErrorGeluid;
                bleepSource.Play();
                Played = true;
            }
        }


        if (telling == 4 | telling == 7)
        {
            bleepSource.Stop();
            Played = false;
        }

        // The processing bleep plays once; PlayedProc keeps later frames on this line from
        // restarting it.
        if (telling == 6)
        {
            if (PlayedProc == false)
            {
                bleepSource.clip = bleepGeluid;
                bleepSource.Play();

                PlayedProc = true;
            }

            if ( bleepSource.isPlaying == false )
            {
                bleepSource.Stop();
            }
        }

        // Each machine line changes style and speed, and the player line after it puts normal
        // style and 0.017 seconds per letter back.
        if (telling == 4 | telling == 7)
        {
            dialougeManager.textSpeed=0.017f ;
            dialogueText.fontStyle = FontStyle.Normal;
        }

        // 0.17 seconds per letter is ten times slower than 0.017, so the processing line appears
        // slowly.
        if (telling == 6)
        {
            dialougeManager.textSpeed = 0.17f;
        }

        if (telling == 5)
        {
            dialougeManager.textSpeed = 0.017f;
        }

        // telling 3 is the line about asking for help, typed at 0.08 seconds per letter in size
        // 12. The last line at telling 1 resets both.
        if (telling == 3)
        {
            dialougeManager.textSpeed = 0.08f;
            dialogueText.fontSize = 12;
        }

        // The last line sets the next objective and plays its sound once, with looping turned off.
        if ( telling == 1)
        {
            dialogueText.fontSize = 16;
            dialougeManager.textSpeed = 0.017f;
            ObjectiveTitle.text = "Return to sender";
            objective.text = "Look for help";
            if (Played == false)
            {
                objectiveSource.Play();
                Played = true;
            }
            objectiveSource.loop = false;
        }

        if( telling == 0 )
        {
            objectiveSource.Stop();
            Played = false;
        }


    }


    public void HaatDialog()
    {
        personName.text = "You";
        sentences = new string[2]
        {
            "Guess these people probably don’t even notice I exist.",
            "I bet they actually have a job and such, lucky for them I guess that their boss didn’t think they’re replaceable."
        };

        continueConvo = false;
    }

    public void LichtMono()
    {
        dialougeManager.textSpeed = 0.017f;
        personName.text = "You";
        sentences = new string[1]
        {
            "Man… all these advertisements are way to intense, why won’t they just tone down with them…"
        };
        continueConvo = false;
    }


    public void UniformMono()
    {
        personName.text = "You";
        sentences = new string[4]
        {
            "Why did I have to be replaced…",
            " I was one of their best workers and then they just decided I’m not fit anymore…..",
            "'Robot’s do it more efficient than you so why should we keep you if you’re slacking'",
            "h-heh really goes to show how much people care about you."
        };
        continueConvo = false;

        // With four sentences, telling 4 is the first line. The objective appears at the start,
        // and its sound is stopped from the second line on.
        if (telling == 4)
        {
            ObjectiveTitle.text = "Return to sender";
            objective.text = "Go outside";
            if (Played == false)
            {
                objectiveSource.Play();
                Played = true;
            }
            objectiveSource.loop = false;
        }

        if (telling == 3)
        {
            objectiveSource.Stop();
            Played = false;
        }

    }


    public void VaderDialog()
    {
        // Long-line conversations use size 14 and put 16 back when telling reaches 0.
        dialogueText.fontSize = 14;
        sentences = new string[9]
        {
            "Nyumi…",
            "What is it that you want from me father? I was just getting into my game….",
            "Look, your old workplace called for the sixth time this week, they’ve been urging that you return your Uniform. Could you please hurry up with that?",
            "I’ve just been a bit busy alright, Can’t you just do it quickly for me? It’s not that far away...",
            "It’s about time you do at least something yourself alright. All you’ve\tbeen doing is just sitting inside, just make sure you go outside once in a while.",
            "… But I don’t want to go outside",
            "How bad can it be? Besides, I can’t even really do it right now, I’m not feeling all that great either and I would prefer to get some rest instead. And I’m not in the mood to get another call from them.",
            "Fine, just give me a couple minutes to get ready…",
            "Thank you, I appreciate it, really."
        };
        // Nine sentences alternate speakers: odd telling (first, third and later odd lines) is the
        // father, even telling is the player.
        if (telling == 2 | telling == 4 | telling == 6 | telling == 8)
        {
            personName.text = "You";
        }

        else if (telling == 9 | telling == 7 | telling == 5 | telling == 3 | telling == 1)
        {
            personName.text = "Father";
        }



        // telling 4 is the sixth line, typed at 0.05 seconds per letter; telling 3 restores 0.017.
        if (telling == 4)
        {
            dialougeManager.textSpeed = 0.05f;
        }

        if (telling == 3)
        {
            dialougeManager.textSpeed = 0.017f;
        }

        // telling 2 is the second-to-last line. sassyFine starts there once, guarded by
        // activecode.
        if (telling == 2)
        {
            Debug.Log(activecode);
            if (activecode == 0)
            {
                StartCoroutine(sassyFine());
                activecode += 1;
            }
        }

        // telling 1 is the last line. The objective sound from sassyFine is stopped there and its
        // guard reset.
        if (telling == 1)
        {
            objectiveSource.Stop();
            Played = false;
        }

        if (telling == 0)
        {
            dialogueText.fontSize = 16;
        }
        
    }

    /// <summary>
    /// Slows typing to 0.2 seconds per letter for one second, so about the first five characters of
    /// the line come out slowly, then restores 0.017 and sets the objective. This works because
    /// TypeSentence builds a new wait from textSpeed for each letter.
    /// </summary>
    private IEnumerator sassyFine()
    {
        dialougeManager.textSpeed = 0.2f;
        yield return new WaitForSeconds(1);
        dialougeManager.textSpeed = 0.017f;
        ObjectiveTitle.text = "Return to sender";
        objective.text = "Pick up your uniform";
        if (Played == false)
        {
            objectiveSource.Play();
            Played = true;
        }
        objectiveSource.loop = false;
    }

    public void OldManDialog()
    {
        sentences = new string[1]
        {
            "Hey uh, don’t tell Kikai, but I messed with his silly machine a little, the\tlook on his face will be priceless when he finds out the thing hasn’t been working!"
        };
    }

    public void YasaiDialog()
    {
        dialogueText.fontSize = 14;
        // Any objective shown is cleared while this conversation is targeted.
        objective.text = string.Empty;
        ObjectiveTitle.text = string.Empty;
        // convoId selects the branch: 0 is the opening that ends with the Q/W choice, and 1 and 2
        // are the follow-ups.
        switch (convoId)
        {
            case 0:
                sentences = new string[4]
                {
            "You’ve finally made it, god you had me waiting for a while!",
            "Sorry, sorry, the route I took was a bit longer than expected, hope you managed to at least enjoy yourself a little while I was gone.",
            "Yeah yeah, I grabbed myself some food and just looked around a little.\tDid you catch what happened to that weird machine?",
            "[Q] Yes\n[W] No"

                };

                if (telling == 4 | telling == 2)
                {
                    personName.text = "Yasai";
                }

                if (telling == 3)
                {
                    personName.text = "You";
                }

                // telling 1 is the choice line. keuzemenu tells DialougeTrigger to wait for Q or
                // W, and the key-down here picks the branch that the manager starts after the
                // key-up advance.
                if (telling == 1)
                {
                    personName.text = "You";
                    dialougeTrigger.keuzemenu = true;
                    if (Input.GetKeyDown("q") == true)
                    {
                        Debug.Log("convoId = ");
                        convoId = 1;
                    }
                    if (Input.GetKeyDown("w") == true)
                    {
                        Debug.Log("w pressed");
                        convoId = 2;
                    }
                }
                


                break;

            case 1:

                sentences = new string[8]
                {
            "Yeah I did, he just kept banging on it, what happened to it?",
            "You see, it’s malfunctioning cause old man Ese-sha messed with it, now the drinks won’t even come out! That poor guy in front of it has been slamming that machine for like an hour now!",
            "Oh geez, guess that things wasn’t such a good idea after all, way to easy to mess with and such. Kind of a Shame Tori isn’t selling his drinks there now huh?",
            "Yeah, Tori would’ve just hit Ese-sha right in the face, no one would mess with his stall.",
            "Anyways, want to grab something to drink? All that walking made me thirsty.",
            "W-wait a second, There’s some sounds coming from my room.",
            "...",
            "..."
                };

                // Eight sentences, so the index is 8 minus telling. The player speaks the first,
                // third and fifth lines, the other speaker the second and fourth.
                if (telling == 8 | telling == 6 | telling == 4)
                {
                    personName.text = "You";
                }

                else if ( telling == 7 | telling == 5)
                {
                    personName.text = "Yasai";
                }

                // telling 5 is the fourth line. The sound plays once there, before the line about
                // sounds coming from the room.
                if(telling == 5)
                {
                    if (PlayedPapaboos == false)
                    {
                        papaboos.Play();
                        PlayedPapaboos = true;
                    }
                }

                // telling 2 is the seventh line. The scene change starts there, and returning
                // skips the rest of the builder.
                if( telling == 2 && convoId == 1)
                {
                    transition.Transitie = true;
                    transition.sceneName = "huis";
                    return;
                }

                continueConvo = false;

                break;

            case 2:
                // Same speaker mapping, sound and scene change as branch 1; only the first line
                // differs.
                sentences = new string[8]
                {
            "No? What’s going on with that?",
            "You see, it’s malfunctioning cause old man Ese-sha messed with it, now the drinks won’t even come out! That poor guy in front of it has been slamming that machine for like an hour now!",
            "Oh geez, guess that things wasn’t such a good idea after all, way to easy to mess with and such. Kind of a Shame Tori isn’t selling his drinks there now huh?",
            "Yeah, Tori would’ve just hit Ese-sha right in the face, no one would mess with his stall.",
            "Anyways, want to grab something to drink? All that walking made me thirsty.",
            "W-wait a second, There’s some sounds coming from my room.",
            "...",
            "..."
                };

                if (telling == 8 | telling == 6 | telling == 4)
                {
                    personName.text = "You";
                }

                else if (telling == 7 | telling == 5)
                {
                    personName.text = "Yasai";
                }

                if (telling == 5)
                {
                    if (PlayedPapaboos == false)
                    {
                        papaboos.Play();
                        PlayedPapaboos = true;
                    }
                }

                if (telling == 2 && convoId == 2)
                {
                    transition.Transitie = true;
                    transition.sceneName = "huis";
                    return;
                }

                continueConvo = false;
                break;
        }
    }

    public void KyojiDialog()
    {
        sentences = new string[1]
        {
            "Where’s my goddamn drink! I payed for this damnit!"
        };
    }

    public void DiscussieStart()
    {
        // Directions to the discussieRichting object from the camera and from the player, used to
        // turn both toward it.
        Vector3 targetDir = GameObject.Find("discussieRichting").transform.position - GameObject.Find("MainCamera").transform.position;
        Vector3 kikai = GameObject.Find("discussieRichting").transform.position - GameObject.Find("Speler").transform.position;
        dialogueText.fontSize = 14;
        sentences = new string[8]
        {
            "C’mon Kikai, there’s no way that thing is a good idea!",
            "Why do you keep arguing against it? It operates really easily, and it’s not like it’s in the way",
            "It’s standing right in the place where Tori’s market stall used to be! Besides, there’s enough people that don’t know how to operate that thing.",
            "And now Tori can finally catch a break! He never had a chance to visit\tthe festival normally…",
            "I just… it just feels against the spirit of the festival. It’s supposed to be that moment where all hard workers can showcase their hard work. And I feel like that thing stands for the opposite of it.",
            "Atleast give it a chance, it’s not like the whole festival will fully be replaced by this. Afterwards we’ll look if it’s actually as bad as you portrait it to be.",
            "Alright, guess I’ll see you later tonight again, bye.",
            "See you then."
        };
        // telling 8 is the first line. Rotating every frame on that line holds the view on the
        // discussion until the player advances.
        if (telling == 8)
        {
            GameObject.Find("Speler").transform.rotation = Quaternion.LookRotation(kikai);
            GameObject.Find("MainCamera").transform.rotation = Quaternion.LookRotation(targetDir);
        }

        // Even telling is one speaker and odd telling the other, alternating from the first line
        // at telling 8.
        if (telling == 2 | telling == 4 | telling == 6 | telling == 8)
        {
            personName.text = "Kojo";
        }
        else if (telling == 7 | telling == 5 | telling == 3 | telling == 1)
        {
            personName.text = "Kikai";
        }





        if(telling == 0)
        {
            dialogueText.fontSize = 16;
        }
    }

    public void InterndialoogStart()
    {
        personName.text = "You";
        // Sets the default speed for this conversation regardless of what an earlier one left.
        dialougeManager.textSpeed = 0.017f;
        sentences = new string[3]
        {
            "Phew, that took longer than I expected. Seems like I'm still in time though",
            "I better hurry, I bet Yasai has been waiting for a while now.",
            "He should be somewhere near the giant lampion at the end of the market"
        };
        continueConvo = false;
        // telling 1 is the last of three lines, where the new objective appears.
        if (telling == 1)
        {
            ObjectiveTitle.text = "Meet up with Yasai";
            objective.text = "Find Yasai near the big lampion";
            if (Played == false) 
            { 
                objectiveSource.Play();
                Played = true; 
            }
            objectiveSource.loop = false;
        }

        if (telling == 0)
        {
            objectiveSource.Stop();
            Played = false;
        }

    }

    public void VisitorDialog()
    {
        // Rounding the float roll gives a whole number from 1 (0.51 rounds to 1) to 4 (4.49 rounds
        // to 4). The roll repeats every frame while a visitor is targeted, so the line used is the
        // roll current when the conversation starts.
        Randgetal = Mathf.RoundToInt(Random.Range(0.51f, 4.49f));


        switch (Randgetal)
        {
            case 1:
                sentences = new string[1]
                {
                    "Man, the sushi of this year’s catch is really good!"
                };
                continueConvo = false;
                break;
            case 2:
                sentences = new string[1]
                {
                    "You’ve got to see this years firework show! It’s going to be spectacular!"
                };
                continueConvo = false;
                break;
            case 3:
                sentences = new string[1]
                {
                    "Ah man, I already lost the prize I won from the lottery…"
                };
                continueConvo = false;
                break;
            case 4:
                sentences = new string[1]
                {
                    "Sure is crowded this time, isn’t it?"
                };
                continueConvo = false;
                break;

            case 5:
                sentences = new string[1]
                {
                    "It’s my first time actually seeing the huge lampion, I never expected it to be so big!"
                };
                continueConvo = false;
                break;

        }
    }
        
    public void ShopkeeperDialog()
        {
        // Same 1-to-4 roll as VisitorDialog, held in a local that hides the field of the same
        // name.
        int Randgetal = Mathf.RoundToInt(Random.Range(0.51f, 4.49f));
            switch (Randgetal)
            {
                case 1:
                    sentences = new string[1]
                    {
                    "You’ve never had Dango’s this good, I can assure you that, care to buy some?"
                    };
                    continueConvo = false;
                    break;
                case 2:
                    sentences = new string[1]
                    {
                    "BUY YOUR FRESHEST SUSHI HERE! FRESHLY MADE AND ROLLED WITH THE FINEST HANDS!"
                    };
                    continueConvo = false;
                    break;
                case 3:
                    sentences = new string[1]
                    {
                    "Ooh man, some stalls definitely are selling better quality items than me… it just keeps getting harder for me to keep up with them."
                    };
                    continueConvo = false;
                    break;
                case 4:
                    sentences = new string[1]
                    {
                    "I assure you that the Sake I’m selling this year is even better than last years!"
                    };
                    continueConvo = false;
                    break;
            }
        }

    /// <summary>
    /// Fallback for names without their own case; a tag builder may replace it in the same frame.
    /// </summary>
    void DefaultDialog()
    {
        sentences = new string[1]
        {
            "This is an error message, sorry for the inconvenience."
        };
    }

    public void UtsubyōDialog()
    {

        
        switch (convoId)     //convoId 1&2 are the answers on [Q] and [W]
        {                   //convoId 1 is from start to [Q], conv 2 is from start to [W].
            case 0:         //convo 0 is where the 1st question appears and the follow up on the answer.

                sentences = new string[3]
                {
                "Sup ouwe",
                "mijn dag was wel leuk trouwens",
                "Q. Zelfde\nW. *sarcasme*"
                };


                if (telling == 1)           // this makes sure speakernames change when needed like q or w question
                {
                    personName.text = "You";
                    dialougeTrigger.keuzemenu = true;
                    if (Input.GetKeyDown("q") == true)  // if q is pressed
                    {
                        Debug.Log("q pressed");
                        convoId = 1;
                        Debug.Log(convoId);                  // starts convoId 1
                    }
                    if (Input.GetKeyDown("w") == true)  // if w is pressed
                    {
                        Debug.Log("w pressed");
                        convoId = 2;
                    }
                    
                }

                if (telling == 2 | telling == 3)  // this one is needed to change the speaker name back to utsubyo
                {
                    personName.text = "Utsubyō";
                }

                break;

            case 1:                         // the entire body of this case: conversation after pressing q

                sentences = new string[3]
                {
                "heb ook wel een pittig leuke dag gehad",
                "maar gaan we naar de markt?",
                "sgoe"
                };
                if (telling == 2 | telling == 3)        // 1st speakername is you 2nd is always opposite
                {
                    personName.text = "You";
                }
                else if (telling == 1 && dialougeTrigger.keuzemenu == false)
                {
                    personName.text = "Utsubyō";
                }
                continueConvo = false;
                break;

            case 2:                         // the entire body of this case: conversation after pressing w

                sentences = new string[5]
                {
                "super interessant man",
                "ey man fuk u",
                "ey man fuk u 2",
                "maar beter gaan we markt",
                "sgoed man"
                };

                if (telling == 1 | telling == 3 | telling == 4)
                {
                    personName.text = "You";
                }
                else if (telling == 2 | telling == 5)
                {
                    personName.text = "Utsubyō";
                }
                continueConvo = false;
                break;
        }
    }
    
    public void HenkDialog()            // Henk script.
    {
        sentences = new string[2]
        {
            "Henk is back babyyyy",
            "I don't feel so good...",
        };

        
        // With two sentences, telling 1 is the second line, so the object is removed while that
        // line is still on screen.
        if (telling == 1)
        {
            GameObject.Destroy(GameObject.Find("Henk"));        // dissapears after eerste convo.
        }

        continueConvo = false;
    }
}
