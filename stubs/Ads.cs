// Stand-ins for the ad services: no ad is shown, and removing the banner prints one line.
using System;
using UnityEngine;

public class AdController : MonoBehaviour
{
}

public class VideoScript : MonoBehaviour
{
}

namespace com.norriria.gameworks
{
    public class GameAdManager : MonoBehaviour
    {
        public void RemoveBanner ()
        {
            Console.WriteLine ("[Ad] banner removed");
        }
    }
}
