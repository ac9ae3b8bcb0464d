/*
 * Detaches event handlers from a collection and its elements, empties lists, and can force garbage
 * collection afterwards. Each one-argument overload passes runInUI as false, so the work runs in
 * the background unless the caller asks for the main thread. All cleanup is wrapped in a lambda
 * that RunAction hands to Runner. The shared static flag IsCallGCCollectAfterDestroyObject, true
 * by default, decides whether GC_Collect_Full runs at the end.
 */
using EventHandlerHelper;
using Shared.ControlLocker;
using ThreadHelper;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace MemoryLeakHelper
{
    public static class MemoryLeakHelper
    {
        /// <summary>
        /// Попытка уничтожить объект без ошибок, не гарантирует уничтожения объекта.
        /// Вызывать когда нужно что-бы список был точно уничтожен.
        /// </summary>
        /// <param name="list">Список для уничтожения</param>
        public static void Destroy_List<T>(List<T> list) where T : class
        {
            Destroy_List<T>(list, false);
        }
        public static void Destroy_List<T>(List<T> list, bool runInUI) where T : class
        {
            // The null check is inside the lambda, so a null list still schedules an action that
            // just returns on the chosen thread.
            RunAction(() =>
            {
                if (list == null)
                    return;


                // Удаление всех обработчиков событий
                EventHandlerHelper.EventHandlerHelper.RemoveAllEvent(list);
                // Handlers are removed from the collection object first and then from each
                // element. The elements are copied into an object array before the list is emptied
                // below, so this pass still sees every item.
                EventHandlerHelper.EventHandlerHelper.RemoveAllEventMany(list.Select(t => (object)t).ToArray());

                // Обнуление всех элементов списка
                while (list.Count > 0)
                    list.RemoveAt(0);

                if (IsCallGCCollectAfterDestroyObject)
                    GC_Collect_Full();
            }, runInUI);
        }

        public static void Destroy_ObservableCollection<T>(ObservableCollection<T> list) where T : class
        {
            Destroy_ObservableCollection(list, false);
        }
        public static void Destroy_ObservableCollection<T>(ObservableCollection<T> list, bool runInUI) where T : class
        {
            RunAction(() =>
            {
                if (list == null)
                    return;


                // Удаление всех обработчиков событий
                EventHandlerHelper.EventHandlerHelper.RemoveAllEvent(list);
                EventHandlerHelper.EventHandlerHelper.RemoveAllEventMany(list.Select(t => (object)t).ToArray());

                // Обнуление всех элементов списка
                while (list.Count > 0)
                    list.RemoveAt(0);

                if (IsCallGCCollectAfterDestroyObject)
                    GC_Collect_Full();
            }, runInUI);
        }

        public static void Destroy_Array(object[] list)
        {
            Destroy_Array(list, false);
        }
        /// <summary>
        /// Arrays keep their elements because an array cannot shrink. Only their handlers are
        /// removed.
        /// </summary>
        public static void Destroy_Array(object[] list, bool runInUI)
        {
            RunAction(() =>
            {
                if (list == null)
                    return;


                // Удаление всех обработчиков событий
                EventHandlerHelper.EventHandlerHelper.RemoveAllEvent(list);
                EventHandlerHelper.EventHandlerHelper.RemoveAllEventMany(list.ToArray());

                if (IsCallGCCollectAfterDestroyObject)
                    GC_Collect_Full();
            }, runInUI);
        }

        private static void RunAction(System.Action action, bool runInUI)
        {
            if (runInUI)
                Runner.RunInMainThread(action);
            else
                Runner.RunInBackground(action, new IControlLocker[0]);
        }

        /// <summary>
        /// Вызов полного сбора мусора
        /// </summary>
        public static void GC_Collect_Full()
        {
            // Parameterless GC.Collect collects all generations. It is run twice, with
            // WaitForFullGCComplete between the two calls.
            System.GC.Collect();
            System.GC.WaitForFullGCComplete();
            System.GC.Collect();
        }

        /// <summary>
        /// Вызывать полный сбор мусора после уничтожения объекта или нет
        /// </summary>
        public static bool IsCallGCCollectAfterDestroyObject = true;
    }
}
