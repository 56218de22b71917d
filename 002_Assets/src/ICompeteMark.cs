using UnityEngine;
using UnityEngine;



