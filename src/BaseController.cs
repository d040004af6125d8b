/*
 * An empty behaviour that MainController derives from; it adds nothing.
 */
using UnityEngine;

public class BaseController : MonoBehaviour
{
}
