/*
 * Event carrying a customer and a happiness value, both set once in the constructor and not
 * changeable from outside.
 */
using UnityEngine;

public class OnHappinessChangedEvent : BaseEvent {

    #region Constructor
    public OnHappinessChangedEvent(Customer customer, float happiness) {
        Customer = customer;
        Happiness = happiness;
    }
    #endregion

    #region Properties
    public Customer Customer { get; private set; }

    public float Happiness { get; private set; }
    #endregion
}
