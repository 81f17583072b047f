using System;

namespace BriveTor
{
    /// <summary>
    /// Делегат для загрузок
    /// </summary>
    public delegate void LoaderTask(LoaderManager manager, IProgress progress);   
}
