/*
 * Extends the recipe manager so each recipe's minutes and cost can be overridden by A/B testing
 * values. Awake either activates at once or, while the testing manager is disabled, waits for it
 * through a one-shot OnInit handler. Activation clones the template under this object for each
 * recipe, reads two number experiments from the clone, and records the clone's variant against its
 * recipe in recipeVariant.
 */
using UnityEngine;
using System.Collections.Generic;

public class RecipeExperimentManager: RecipeManager
{
    public string variantName;
    public GameObject template;
    /// <summary>
    /// Filled only during Activate, and stays null when no template is assigned.
    /// </summary>
    public Dictionary<Recipe, ABTestingVariant> recipeVariant;

    private bool _didInit = false;
    public bool DidInit
    {
        get { return _didInit; }
    }

    public override void Awake()
    {
        base.Awake();

        if (template != null)
        {
            // Init ABTesting controls.
            recipeVariant = new Dictionary<Recipe, ABTestingVariant>();

            if (ABTestingManager.StatusDisabled)
            {
                // Init unsubscribes itself after running, so activation happens once even if
                // OnInit fires again.
                ABTestingManager.OnInit += Init;
            }
            else
            {
                Activate();
            }
        }
        else
        {
            Debug.LogError("RECIPE EXPERIMENT: no template", gameObject);
        }
    }

    private void Init()
    {
        Activate();
        ABTestingManager.OnInit -= Init;
    }

    private void Activate()
    {
        _didInit = true;

        foreach (Recipe recipe in recipeList)
        {
            if (recipe != null)
            {
                GameObject experiment = NGUITools.AddChild(gameObject, template);

                ABTestingVariant abVariant = experiment.GetComponent<ABTestingVariant>();
                abVariant.variantName = variantName + recipe.name;
                NumberExperiment[] numbers = experiment.GetComponents<NumberExperiment>();

                // The template must carry at least two NumberExperiment components: the first
                // drives minutes and the second drives cost.
                NumberExperiment number = numbers[0];
                number.element = "minutes";
                number.Activate();
                // Only positive values override the recipe, so zero or negative leaves its own
                // minutes in place.
                if (number.Value > 0)
                {
                    recipe.minutes = number.Value;
                }

                number = numbers[1];
                number.element = "cost";
                number.Activate();
                if (number.Value > 0)
                {
                    recipe.cost = number.Value;
                }

                recipeVariant[recipe] = abVariant;
                Debug.Log("RECIPE EXPERIMENT: " + recipe.name + " ; minutes = " + recipe.minutes + " ; cost = " + recipe.cost);
            }
            else
            {
                Debug.LogWarning("RECIPE EXPERIMENT: invalid recipe");
            }
        }
    }
}
