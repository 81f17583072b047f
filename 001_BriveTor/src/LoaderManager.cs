using System.Collections.Concurrent;

namespace BriveTor
{
    /// <summary>
    /// Очередь загрузок. Потокобезопасна: выполняемая задача может добавлять новые.
    /// </summary>
    public class LoaderManager
    {
        private readonly ConcurrentQueue<LoaderTask> tasks = new ConcurrentQueue<LoaderTask>();

        /// <summary>
        /// Добавляет задачу в конец очереди
        /// </summary>
        public void Enqueue(LoaderTask task)
        {
            tasks.Enqueue(task);
        }

        /// <summary>
        /// Извлекает первую задачу или возвращает null, если очередь пуста
        /// </summary>
        public LoaderTask Dequeue()
        {
            LoaderTask task;
            return tasks.TryDequeue(out task) ? task : null;
        }
    }
}
