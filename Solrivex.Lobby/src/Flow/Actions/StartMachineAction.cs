/*
 * Prepares a machine start without performing it. Execute looks up the machine named by the
 * description id and, if it is found, builds a StartMachineImmediateAction from the description
 * parameters, exposed through GetLastAction. GetNextAction is always null. ForceStartMachineAction
 * differs only in passing true for Force.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Flows;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Features.Common.Actions;
using Solrivex.Features.Toasts;

namespace Solrivex.Lobby.Flow.Actions
{
    [FlowAction("StartMachine")]
    public class StartMachineAction : IFlowAction, IProducingAction
    {
        private readonly FlowActionDescription _description;
        private readonly FlowContext _flowContext;
        private readonly ILobbyArenaHolder _lobbyArenaHolder;
        private readonly IUserInfoHolder _userInfo;
        private readonly IToastShower _toastShower;

        /// <summary>
        /// Stays null when the id is blank or the machine is unknown, so GetLastAction then returns
        /// null.
        /// </summary>
        private StartMachineImmediateAction _lastAction = null;
        
        
        public StartMachineAction(
            FlowActionDescription description,
            FlowContext flowContext,
            ILobbyArenaHolder lobbyArenaHolder,
            IUserInfoHolder userInfo,
            IToastShower toastShower)
        {
            _description = description;
            _flowContext = flowContext;
            _lobbyArenaHolder = lobbyArenaHolder;
            _userInfo = userInfo;
            _toastShower = toastShower;
        }

        public Task Execute(IExecutionEnvironment environment)
        {
            var machineId = _description.Id;
            
            if (!string.IsNullOrWhiteSpace(machineId))
            {
                var machine = _lobbyArenaHolder.GetMachineById(machineId);
                // An unknown machine id ends quietly, with a completed task and no action
                // produced.
                if (machine == null)
                {
                    return Task.FromResult<VoidType>(VoidType.Value);
                }

                // The stored value is unboxed to bool, so a NeedRestart entry holding anything
                // other than a bool throws InvalidCastException. A missing key or null Params
                // gives false.
                var needRestart = _description.Params != null && _description.Params.ContainsKey("NeedRestart") && (bool) _description.Params["NeedRestart"];
                Dictionary<string, object> inAppParams = null;
                if (_description.Params != null && _description.Params.ContainsKey("InAppParams"))
                {
                    // The as cast yields null when the value is not a Dictionary<string, object>,
                    // and the immediate action then receives null for the in-app parameters.
                    inAppParams = _description.Params["InAppParams"] as Dictionary<string, object>;
                }
                    
                _lastAction = new StartMachineImmediateAction(
                    _flowContext, 
                    machine, 
                    _userInfo, 
                    _toastShower,
                    needRestart,
                    Force,
                    inAppParams);
            }
            
            return Task.FromResult<VoidType>(VoidType.Value);
        }

        /// <summary>
        /// Read when the immediate action is built; false here, true in ForceStartMachineAction.
        /// </summary>
        protected virtual bool Force => false;

        public IFlowAction GetNextAction()
        {
            return null;
        }

        public IFlowAction GetLastAction()
        {
            return _lastAction;
        }
    }
    
    [FlowAction("ForceStartMachine")]
    public class ForceStartMachineAction : StartMachineAction
    {
        public ForceStartMachineAction(
            FlowActionDescription description,
            FlowContext flowContext,
            ILobbyArenaHolder lobbyArenaHolder,
            IUserInfoHolder userInfo,
            IToastShower toastShower)
            : base(description, flowContext, lobbyArenaHolder, userInfo, toastShower)
        {
        }

        protected override bool Force => true;
    }
}
